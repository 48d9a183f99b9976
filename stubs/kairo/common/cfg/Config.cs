// Stand-in for the framework's build configuration (kairo.common.cfg.Config): release values, trial version.
namespace kairo.common.cfg
{
    public static class Config
    {
        public const bool ADMOB_ENABLE = false;
        public const int APPLI_TYPE = 0;
        public const int BUILD_TYPE = 0;
        public const bool DEBUG = false;
        public const bool DEBUG_CMD = false;
        public const bool PRINT = false;
        public const bool PTW = false;
        /// <summary>体験版（常に true）.</summary>
        public const bool TRIAL_VERSION = true;

        // イベントID（名前の数字）.
        public const int EVENTID_004_FURNITURE = 4;
        public const int EVENTID_010_FS_PLACE = 10;
        public const int EVENTID_012_CH11_RETUMBULE = 12;
        public const int EVENTID_014_PAYSALARY = 14;
        public const int EVENTID_015_PLAN = 15;
        public const int EVENTID_176_INAIBUTSU = 176;
        public const int EVENTID_187_LOCATION_RET = 187;
        public const int EVENTID_197_KIRACORE = 197;
        public const int EVENTID_212_CH5_WAKU4 = 212;
    }
}
