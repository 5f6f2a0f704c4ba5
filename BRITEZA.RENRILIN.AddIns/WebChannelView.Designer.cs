namespace BRITEZA.RENRILIN.AddIns
{
    partial class WebChannelView
    {
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WebChannelView));
            this.ts = new System.Windows.Forms.ToolStrip();
            this.btnDelegate = new System.Windows.Forms.ToolStripButton();
            this.btnIStock = new System.Windows.Forms.ToolStripButton();
            this.btnNews = new System.Windows.Forms.ToolStripButton();
            this.btnInformation = new System.Windows.Forms.ToolStripButton();
            this.btnBlog = new System.Windows.Forms.ToolStripButton();
            this.btnWin = new System.Windows.Forms.ToolStripButton();
            this.btnShop = new System.Windows.Forms.ToolStripButton();
            this.btnServiceCenter = new System.Windows.Forms.ToolStripButton();
            this.btnInstructions = new System.Windows.Forms.ToolStripButton();
            this.btnGameArena = new System.Windows.Forms.ToolStripButton();
            this.ts.SuspendLayout();
            this.SuspendLayout();
            // 
            // ts
            // 
            this.ts.AutoSize = false;
            this.ts.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.ts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.btnDelegate,
            this.btnIStock,
            this.btnNews,
            this.btnInformation,
            this.btnBlog,
            this.btnWin,
            this.btnShop,
            this.btnServiceCenter,
            this.btnInstructions,
            this.btnGameArena});
            this.ts.Location = new System.Drawing.Point(0, 0);
            this.ts.Name = "ts";
            this.ts.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
            this.ts.Size = new System.Drawing.Size(250, 23);
            this.ts.TabIndex = 1;
            // 
            // btnDelegate
            // 
            this.btnDelegate.BackgroundImage = global::BRITEZA.RENRILIN.AddIns.Properties.Resources.按钮底图;
            this.btnDelegate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelegate.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnDelegate.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btnDelegate.ForeColor = System.Drawing.Color.Black;
            this.btnDelegate.Image = ((System.Drawing.Image)(resources.GetObject("btnDelegate.Image")));
            this.btnDelegate.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnDelegate.Name = "btnDelegate";
            this.btnDelegate.Size = new System.Drawing.Size(33, 20);
            this.btnDelegate.Text = "委托";
            this.btnDelegate.Click += new System.EventHandler(this.btnDelagate_Click);
            // 
            // btnIStock
            // 
            this.btnIStock.BackgroundImage = global::BRITEZA.RENRILIN.AddIns.Properties.Resources.按钮底图;
            this.btnIStock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnIStock.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnIStock.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btnIStock.ForeColor = System.Drawing.Color.Black;
            this.btnIStock.Image = ((System.Drawing.Image)(resources.GetObject("btnIStock.Image")));
            this.btnIStock.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnIStock.Name = "btnIStock";
            this.btnIStock.Size = new System.Drawing.Size(33, 20);
            this.btnIStock.Text = "爱股";
            this.btnIStock.Click += new System.EventHandler(this.btnIStock_Click);
            // 
            // btnNews
            // 
            this.btnNews.BackgroundImage = global::BRITEZA.RENRILIN.AddIns.Properties.Resources.按钮底图;
            this.btnNews.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnNews.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnNews.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btnNews.ForeColor = System.Drawing.Color.Black;
            this.btnNews.Image = ((System.Drawing.Image)(resources.GetObject("btnNews.Image")));
            this.btnNews.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnNews.Name = "btnNews";
            this.btnNews.Size = new System.Drawing.Size(33, 20);
            this.btnNews.Text = "新闻";
            this.btnNews.Click += new System.EventHandler(this.btnNews_Click);
            // 
            // btnInformation
            // 
            this.btnInformation.BackgroundImage = global::BRITEZA.RENRILIN.AddIns.Properties.Resources.按钮底图;
            this.btnInformation.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnInformation.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnInformation.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btnInformation.ForeColor = System.Drawing.Color.Black;
            this.btnInformation.Image = ((System.Drawing.Image)(resources.GetObject("btnInformation.Image")));
            this.btnInformation.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnInformation.Name = "btnInformation";
            this.btnInformation.Size = new System.Drawing.Size(33, 20);
            this.btnInformation.Text = "资讯";
            this.btnInformation.Click += new System.EventHandler(this.btnInformation_Click);
            // 
            // btnBlog
            // 
            this.btnBlog.BackgroundImage = global::BRITEZA.RENRILIN.AddIns.Properties.Resources.按钮底图;
            this.btnBlog.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnBlog.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnBlog.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btnBlog.ForeColor = System.Drawing.Color.Black;
            this.btnBlog.Image = ((System.Drawing.Image)(resources.GetObject("btnBlog.Image")));
            this.btnBlog.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnBlog.Name = "btnBlog";
            this.btnBlog.Size = new System.Drawing.Size(33, 20);
            this.btnBlog.Text = "博客";
            this.btnBlog.Click += new System.EventHandler(this.btnBlog_Click);
            // 
            // btnWin
            // 
            this.btnWin.BackgroundImage = global::BRITEZA.RENRILIN.AddIns.Properties.Resources.按钮底图;
            this.btnWin.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnWin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnWin.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btnWin.ForeColor = System.Drawing.Color.Black;
            this.btnWin.Image = ((System.Drawing.Image)(resources.GetObject("btnWin.Image")));
            this.btnWin.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnWin.Name = "btnWin";
            this.btnWin.Size = new System.Drawing.Size(33, 20);
            this.btnWin.Text = "大赛";
            this.btnWin.Click += new System.EventHandler(this.btnWin_Click);
            // 
            // btnShop
            // 
            this.btnShop.BackgroundImage = global::BRITEZA.RENRILIN.AddIns.Properties.Resources.按钮底图;
            this.btnShop.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnShop.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnShop.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btnShop.ForeColor = System.Drawing.Color.Black;
            this.btnShop.Image = ((System.Drawing.Image)(resources.GetObject("btnShop.Image")));
            this.btnShop.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnShop.Name = "btnShop";
            this.btnShop.Size = new System.Drawing.Size(33, 20);
            this.btnShop.Text = "商城";
            this.btnShop.Click += new System.EventHandler(this.btnShop_Click);
            // 
            // btnServiceCenter
            // 
            this.btnServiceCenter.BackgroundImage = global::BRITEZA.RENRILIN.AddIns.Properties.Resources.bg;
            this.btnServiceCenter.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnServiceCenter.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnServiceCenter.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btnServiceCenter.ForeColor = System.Drawing.Color.Black;
            this.btnServiceCenter.Image = ((System.Drawing.Image)(resources.GetObject("btnServiceCenter.Image")));
            this.btnServiceCenter.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnServiceCenter.Name = "btnServiceCenter";
            this.btnServiceCenter.Size = new System.Drawing.Size(57, 16);
            this.btnServiceCenter.Text = "客服中心";
            this.btnServiceCenter.Click += new System.EventHandler(this.btnServiceCenter_Click);
            // 
            // btnInstructions
            // 
            this.btnInstructions.BackgroundImage = global::BRITEZA.RENRILIN.AddIns.Properties.Resources.bg;
            this.btnInstructions.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnInstructions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnInstructions.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btnInstructions.ForeColor = System.Drawing.Color.Black;
            this.btnInstructions.Image = ((System.Drawing.Image)(resources.GetObject("btnInstructions.Image")));
            this.btnInstructions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnInstructions.Name = "btnInstructions";
            this.btnInstructions.Size = new System.Drawing.Size(57, 16);
            this.btnInstructions.Text = "使用说明";
            this.btnInstructions.Click += new System.EventHandler(this.btnInstructions_Click);
            // 
            // btnGameArena
            // 
            this.btnGameArena.BackgroundImage = global::BRITEZA.RENRILIN.AddIns.Properties.Resources.bg;
            this.btnGameArena.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnGameArena.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnGameArena.Font = new System.Drawing.Font("微软雅黑", 8F);
            this.btnGameArena.ForeColor = System.Drawing.Color.Black;
            this.btnGameArena.Image = ((System.Drawing.Image)(resources.GetObject("btnGameArena.Image")));
            this.btnGameArena.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnGameArena.Name = "btnGameArena";
            this.btnGameArena.Size = new System.Drawing.Size(57, 16);
            this.btnGameArena.Text = "博弈擂台";
            this.btnGameArena.Click += new System.EventHandler(this.btnGameArena_Click);
            // 
            // WebChannelView
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.ts);
            this.Name = "WebChannelView";
            this.Size = new System.Drawing.Size(250, 23);
            this.ts.ResumeLayout(false);
            this.ts.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
