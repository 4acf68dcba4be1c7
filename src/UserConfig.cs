/*
 * Holds the user's settings as one object of public fields and keeps a second object of the same
 * type as a snapshot. Callers read and write settings through UserConfig.Data. Backup copies the
 * live values into the snapshot with Tools.CloneFields, and Restore copies them back. Backup
 * therefore has to run before Restore; otherwise the live settings are overwritten with a fresh
 * ConfigData whose fields are all at their type defaults (null, false, 0, or an empty point or
 * rectangle). Neither reference is ever reassigned, so an object obtained from Data stays the live
 * one after Restore.
 */
using System.Drawing;

namespace Selsanix
{
    /// <summary>Classe con i parametri di configurazione</summary>
    public class ConfigData {
        /// <summary>
        /// Declared as object, so it can hold a value of any type; on a new ConfigData it is null,
        /// like every string field.
        /// </summary>
        public object   LastCfgTag;
        public bool     CheckNET;
        public int      MaxRecentFiles;
        public bool     Antialiasing;
        public int      ColorCoords;
        public int      DefaultFormat;
        public int      JpegQuality;
        public bool     PngOptimize;
        public int      FileFilterIndex;
        public string   HistogramLimits;
        public string   HistogramColors;
        public Rectangle HelpBounds;
        public string   DirProjects;
        public string   DirImages;
        /// <summary>
        /// The colors in this group are kept as strings rather than Color values, so this class
        /// does no conversion, and a new ConfigData leaves them null.
        /// </summary>
        public string   BackColor;
        public string   WindowColor;
        public string   TextColor;
        public string   StripMainColor;
        public string   StripCaptionColor;
        public string   StripNormalColor;
        public string   GridHeaderColor;
        public int      StripMainType;
        public int      StripCaptionType;
        public int      StripNormalType;
        public int      GridHeaderType;
        public bool     MenuAtBottom;
        public bool     FullScreen;
        public bool     ToolbarPanelLabels;
        public int      ChartLineWidth;
        public int      EvalCenter;
        public int      EvalRange;
        public int      EvalDifference;
        public bool     EvalIntegrateCenter;
        public int      EvalFilterMedian;
        public bool     EvalThickCorr;
        public bool     EvalPixelItp;
        public bool     EvalPressCorr;
        public int      EvalModel;
        public int      EvalPressOption;
        public bool     EvalPressLoadActive;
        public bool     DevicesVisible;
        /// <summary>
        /// Point and Rectangle fields are value types, so a new ConfigData starts them at a zero
        /// location and zero size rather than null.
        /// </summary>
        public Point    DevicesLocation;
        public bool     FiltersVisible;
        public Point    FiltersLocation;
        public int      FiltersPage;
        public bool     StatusVisible;
        public Rectangle StatusBounds;
        public string   StatusCollapsed;
        public bool     ResultsVisible;
        public Rectangle ResultsBounds;
        public bool     ResultsMaximized;
        public int      ResultsPage;
        public int      Results2DSerie;
        public bool     Results2DVertical;
        public bool     Results2DGrid;
        public bool     Results2DUndeformed;
        public bool     Results2DDentFitting;
        public bool     Results2DGarbage;
        public int      Results3DSerie;
        public bool     Results3DRadialClip;
        public int      Results3DMeshType;
        public int      ResultsRangeMin;
        public int      ResultsRangeMax;
        public string   Results3DXRot;
        public string   Results3DYRot;
        public string   Results3DZRot;
        public int      ResultsAlphaX;
        public int      ResultsAlphaY;
        public bool     ResultsAlphaLogX;
        public bool     ResultsAlphaLogY;
        public bool     ResultsAlphaLegend;
        public bool     ResultsAlphaSelected;
        public bool     ResultsAlphaRegression;
        public bool     ResultsAlphaHD;
        public int      CalibrationMode;
        public bool     CalibrationVisible;
        public int      CalibrationHeight;
        public int      CalibrationRadiusCenter;
        public int      CalibrationRadiusLimit;
        public int      CalibrationProfiles;
        public bool     CalibrationDefault;
        public bool     ProjectVisible;
        public bool     ProjectInfo;
        public bool     ProjectToolbar;
        public int      ProjectWidth;
        public bool     ProjectFrameAutoload;
        public bool     ProjectFrameInfo;
        public bool     ProjectFrameTime;
        public int      ProjectGridValues;
        public bool     ColorsVisible;
        public bool     MessagesVisible;
        public Rectangle MessagesBounds;
    }

    /// <summary>Dati di configurazione dell'utente</summary>
    public static class UserConfig {
        private static ConfigData data = new ConfigData();
        /// <summary>
        /// Starts as an untouched ConfigData and changes only when Backup runs, so it is the source
        /// Restore copies from.
        /// </summary>
        private static ConfigData backup = new ConfigData();

        /// <summary>
        /// Returns the live object itself, so a caller that changes a field changes the settings
        /// that every other reader of Data sees.
        /// </summary>
        public static ConfigData Data {
            get { return data; }
        }

        /// <summary>Crea la copia dei parametri utente di default</summary>
        public static void Backup() {
            Tools.CloneFields(data,backup);
        }

        /// <summary>Ripristina la copia dei parametri utente di default</summary>
        public static void Restore() {
            Tools.CloneFields(backup,data); 
        }
    }
}
