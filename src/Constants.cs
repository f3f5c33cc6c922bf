/*
 * Compile-time settings for the district-planning code: cloud storage names, local file and
 * directory names, plan file format tokens, map zoom levels, shape limits, layer identifiers and a
 * fixed point that stands for an empty shape. Every member is const, so it is read through the
 * type name and copied into callers when they compile, and changing a value means rebuilding every
 * assembly that uses it.
 */
namespace PelvoZa.libSvCommonUtilities
{
    public class Constants
    {
        public const string DefaultDirectoryName = "Default";
        public const string DefaultDistrictPlanFileKey = "DefaultDistrictPlan";

        public const string CloudMetadataRowCountKey = "RowCount";

        public const string CloudBlobBaseURL = "https://blobstore.example";
        public const string CloudBlobContainer = "opendistricts";

        /// <summary>
        /// The three timestamp keys share base names with the isolated-storage file names below
        /// (CensusGeometry, DistrictPlanTypes, Layers), using .txt on the cloud side and .obj
        /// locally.
        /// </summary>
        public const string CloudTimestampDirectory = "DataFileTimestamps";
        public const string CloudCensusGeometryDataTimestampKey = "CensusGeometry.txt";
        public const string CloudDistrictPlanTypesDataTimestampKey = "DistrictPlanTypes.txt";
        public const string CloudLayersDataTimestampKey = "Layers.txt";

        public const string CloudCurrentPlansDirectory = "CurrentPlans";

        public const string IsolatedSaveDirectoryName = "StartupDataFiles";
        public const string IsolatedCensusGeometryFileName = "CensusGeometry.obj";
        public const string IsolatedDistrictPlanTypesFileName = "DistrictPlanTypes.obj";
        public const string IsolatedLayersFileName = "Layers.obj";
        public const string IsolatedSaveSnapshotDirectoryName = "SnapShotDirectory";
        public const string IsolatedSnapshotFileName = "Snapshot.obj";
        public const string DistrictPlanDirectoryName = "DistrictPlans";

        public const int UnassignedDistrictID = 0;

        public const string DistrictCopyClipboardFileName = "DistrictCopy.obj";
        public const string DistrictCopyClipboardDirectoryName = "Clipboard";

        /// <summary>
        /// Three distinct upper-case format tokens; any added format needs a value different from
        /// all three.
        /// </summary>
        public const string PlanFileFormatInternal = "INTERNAL";
        public const string PlanFileFormatFreds = "FREDS";
        public const string PlanFileFormatXML = "XML";

        public const int MaxDistrictAddShapeCount = 14000;
        public const int ShapeServiceMaxRetrieveCount = 2000;
        public const int GeometryShapeProjectionCode = 4326;


        /// <summary>
        /// Both starting zoom levels, 7 for the main map and 4 for the minimap, lie below
        /// MaxSubShapeZoomLevel of 14.
        /// </summary>
        public const int MAP_STARTING_ZOOM_LEVEL = 7;
        public const int MaxSubShapeZoomLevel = 14;

        public const int MINIMAP_STARTING_ZOOM_LEVEL = 4;

        public const int TOTAL_POPULATION_TO_BE_APPORTIONED = 18801310;

        // Layer constants
        public const int PopulationDictionaryID = 148077;
        /// <summary>
        /// This source layer ID is an int while ACSLayerID is a string, so the two layer
        /// identifiers can't be compared without a conversion.
        /// </summary>
        public const int PopulationDictionaryIDSourceLayerID = 0;
        public const string ACSLayerID = "13";
        public const string DistrictLayerName = "Districts";

        // Empty shape
        public const string WKT_EMPTY_SHAPE = "POINT(-97.501 25.8921)";
        
        // offset used for empty entities
        public const double EmptyShapeOffset = 0.000001;
        /// <summary>
        /// These two values repeat the coordinates in WKT_EMPTY_SHAPE, where WKT puts longitude
        /// (-97.501) before latitude (25.8921); edit all three together.
        /// </summary>
        public const double EmptyShapeLatitude = 25.8921;
        public const double EmptyShapeLongitude = -97.5010;

        public const string HoleIconUriString = "Images/IconDistrictHole.jpg";
        public const string SolidIconUriString = "Images/IconDistrictSolid.jpg";
        public const string StragglerIconUriString = "Images/IconDistrictStraggler.jpg";

        public const string DefaultCriteriaDatasetName = "Census Only";
    }
}
