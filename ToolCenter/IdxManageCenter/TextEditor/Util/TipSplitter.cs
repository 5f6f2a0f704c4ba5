/*
 * Combines several tip sections into one, laid side by side when horizontal or stacked when not.
 * When the maximum size changes, each section in turn is sized within the space the earlier ones
 * left and its start offset is recorded. The splitter's required size becomes the summed length by
 * the largest cross size. Draw then places each section at its recorded offset.
 */
using System;
using System.Drawing;

namespace ToolCenter.IdxManageCenter.TextEditor.Util
{
	internal class TipSplitter: TipSection
	{
		private bool isHorizontal;
		private float[] offsets;
		TipSection[] tipSections;

		public TipSplitter(Graphics graphics, bool horizontal, params TipSection[] sections): base(graphics)
		{
			isHorizontal = horizontal;
			offsets = new float[sections.Length];
			tipSections = (TipSection[])sections.Clone();
		}
		
		public override void Draw(PointF location)
		{
			if(isHorizontal)
			{
				for(int i = 0; i < tipSections.Length; i++)
				{
					tipSections[i].Draw(new PointF(location.X + offsets[i], location.Y));
				}
			}
			else
			{
				for(int i =0; i < tipSections.Length; i++)
				{
					tipSections[i].Draw(new PointF(location.X, location.Y + offsets[i]));
				}
			}
		}

		protected override void OnMaximumSizeChanged()
		{
			base.OnMaximumSizeChanged();
			
			float offset = 0;
			float maximumSize = 0;
			
			SizeF size = MaximumSize;
			
			for(int i = 0; i < tipSections.Length; i ++)
			{
				TipSection section = tipSections[i];
				section.SetMaximumSize(size);
				SizeF sectionSize = section.GetRequiredSize();
				offsets[i] = offset;
				if(isHorizontal)
				{
					// Rounded up so the next section starts on a whole unit: widths 30.2 and 50
					// give offsets 0 and 31 and a total of 81.
					float neededWidth = (float)Math.Ceiling(sectionSize.Width);
					offset += neededWidth;
					size.Width = Math.Max(0, size.Width - neededWidth);
					maximumSize = Math.Max(maximumSize, sectionSize.Height);
				}
				else
				{
					float neededHeight = (float)Math.Ceiling(sectionSize.Height);
					offset += neededHeight;
					size.Height = Math.Max(0, size.Height - neededHeight);
					maximumSize = Math.Max(maximumSize, sectionSize.Width);
				}
			}
			foreach(TipSection section in tipSections)
			{
				if(isHorizontal)
				{
					// Every section gets the shared cross size, so all have the same height in a
					// row, or the same width in a column.
					section.SetAllocatedSize(new SizeF(section.GetRequiredSize().Width, maximumSize));
				}
				else
				{
					section.SetAllocatedSize(new SizeF(maximumSize, section.GetRequiredSize().Height));
				}
			}
			if(isHorizontal)
			{
				SetRequiredSize(new SizeF(offset, maximumSize));
			}
			else
			{
				SetRequiredSize(new SizeF(maximumSize, offset));
			}
		}
	}
}
