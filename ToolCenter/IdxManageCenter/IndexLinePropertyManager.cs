/*
 * Holds the chart style settings in one shared instance and reads or writes the whole instance as
 * one XML file. LoadParameter swaps in the lists read from the file, and SaveParameter writes the
 * current state back. Style forms change the lists in memory, so their edits reach disk only
 * through SaveParameter.
 */
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using BRITEZA.CoreManagement;

namespace ToolCenter.IdxManageCenter
{
    /// <summary>
    /// 指标线型参数: the styles of the line, histogram, single- and double-direction graphs and the
    /// coordinate system, kept in one XML file of the data folder.
    /// </summary>
    public class IndexLinePropertyManager
    {
        private const string FileName = "IndexLineStyle.xml";

        /// <summary>
        /// Built for this class itself, so the public parameterless constructor and the public
        /// setters must stay for the XML round trip.
        /// </summary>
        private static readonly XmlSerializer serializer = new XmlSerializer(typeof(IndexLinePropertyManager));

        public static readonly IndexLinePropertyManager Instance = new IndexLinePropertyManager();

        public IndexLinePropertyManager()
        {
            // Lists start empty rather than null, so callers can Clear and Add before any file is
            // loaded.
            LineParameter = new List<LineParameter>();
            HistogramParameter = new List<HistogramParameter>();
            SingleDirectionParameter = new List<SingleDirectionParameter>();
            DoubleDirectionParameter = new List<DoubleDirectionParameter>();
            CoordinateParameter = new CoordinateParameter();
        }

        public List<LineParameter> LineParameter { get; set; }

        public List<HistogramParameter> HistogramParameter { get; set; }

        public List<SingleDirectionParameter> SingleDirectionParameter { get; set; }

        public List<DoubleDirectionParameter> DoubleDirectionParameter { get; set; }

        public CoordinateParameter CoordinateParameter { get; set; }

        private static string FilePath
        {
            get { return Path.Combine(IManagementFactory.DataFolder, FileName); }
        }

        /// <summary>Reads the saved parameters; without a saved file the current ones stay.</summary>
        public void LoadParameter()
        {
            // With no saved file the method returns quietly and the current values are kept.
            if (!File.Exists(FilePath))
            {
                return;
            }
            IndexLinePropertyManager saved;
            using (FileStream stream = File.OpenRead(FilePath))
            {
                // A malformed file throws here, before any assignment, so the current values are
                // left as they were.
                saved = (IndexLinePropertyManager)serializer.Deserialize(stream);
            }
            // The lists are replaced, not refilled, so any reference taken from these properties
            // before loading still points to the old lists.
            LineParameter = saved.LineParameter;
            HistogramParameter = saved.HistogramParameter;
            SingleDirectionParameter = saved.SingleDirectionParameter;
            DoubleDirectionParameter = saved.DoubleDirectionParameter;
            CoordinateParameter = saved.CoordinateParameter;
        }

        public void SaveParameter()
        {
            // Does nothing if the folder exists. File.Create below empties an existing file before
            // it is written.
            Directory.CreateDirectory(IManagementFactory.DataFolder);
            using (FileStream stream = File.Create(FilePath))
            {
                serializer.Serialize(stream, this);
            }
        }
    }
}
