/*
 * Checks a clerk's job levels against the shared job table.
 */
namespace data
{
    public partial class Job
    {
        /// <summary>極めたレベル.</summary>
        public const int MAX_LV = 5;

        /// <summary>店員 clerk がキッチンの職業 (flag_ の 2) をどれか極めているか.</summary>
        public static bool Ch5ShefMaster(global::data.ClerkData clerk)
        {
            global::data.Job[] jobs = main.AppData.GetInstance().job_;
            for (int i = 0; i < jobs.Length; i++)
            {
                // job_lv_ is indexed by the job's id_, not by its position in jobs.
                if (kairo.unity.util.BitUtil.Check(jobs[i].flag_, 2) && clerk.job_lv_[jobs[i].id_] >= MAX_LV)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 職業ごとに店員 clerk が転職できるかを temp_possibleJobChange に入れる.
        /// termJobChange_ の {職業 id, レベル} をすべて満たせば (店員のその職業のレベルがそれ以上なら) 転職できる.
        /// </summary>
        public static void SetPossibleJobChange(global::data.ClerkData clerk)
        {
            global::data.Job[] jobs = main.AppData.GetInstance().job_;
            for (int i = 0; i < jobs.Length; i++)
            {
                // A job with an empty termJobChange_ is always possible.
                bool possible = true;
                for (int t = 0; t < jobs[i].termJobChange_.Length; t++)
                {
                    // Example: the condition {3, 2} fails when the clerk's job 3 is at level 1.
                    if (clerk.job_lv_[jobs[i].termJobChange_[t][0]] < jobs[i].termJobChange_[t][1])
                    {
                        possible = false;
                        break;
                    }
                }
                // This overwrites the temp_possibleJobChange flag on every job in the shared
                // table.
                jobs[i].temp_possibleJobChange = possible;
            }
        }
    }
}
