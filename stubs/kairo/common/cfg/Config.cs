// Stand-in for outside code that is not here: written from its callers.
namespace kairo.common.cfg
{
    public static class Config
    {
        public static bool ADMOB_ENABLE;
        public static int APPLI_TYPE;
        public static int BUILD_TYPE;
        public static bool DEBUG;
        public static bool DEBUG_CMD;
        public static int EVENTID_004_FURNITURE;
        public static int EVENTID_010_FS_PLACE;
        public static int EVENTID_012_CH11_RETUMBULE;
        public static int EVENTID_014_PAYSALARY;
        public static int EVENTID_015_PLAN;
        public static int EVENTID_176_INAIBUTSU;
        public static int EVENTID_187_LOCATION_RET;
        public static int EVENTID_197_KIRACORE;
        public static int EVENTID_212_CH5_WAKU4;
        public static bool PRINT;
        public static bool PTW;
        public static bool TRIAL_VERSION;
    }
}
