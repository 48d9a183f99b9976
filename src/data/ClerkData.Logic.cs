/*
 * Works out a clerk's displayed abilities and skills from the shared job and skill tables of the
 * AppData instance. SetJob switches the job, raises a new job to level 1, puts the job's fixed
 * skill in slot 0 and drops same-category skills from the other slots, then calls SetDispValue.
 * SetDispValue takes the job-only values from GetDispValue and adds the equipped skills on a copy.
 * GetSkillIdFromCategory reads job_lv_ to find the learned skills.
 */
namespace data
{
    public partial class ClerkData
    {
        /// <summary>レベル 1 つあたりに職業の倍率へ足す割合 (%).</summary>
        const int LV_RATE = 10;

        /// <summary>スキルの分類 (Skill.category_) ごとに上がる能力 (disp_v の添字, なしは -1). 調理・接客・研究・速度・魅力.</summary>
        static readonly int[] SKILL_UP_PARAM = { 2, 1, 3, 0, 1 };

        /// <summary>スキルのレベル 1 つあたりの能力の上がり幅 (速度・魅力・調理, 研究).</summary>
        static readonly int[] SKILL_UP = { 20, 20, 20, 2 };

        /// <summary>
        /// 職業 job に就いたときの能力 (スキルを除く). 基本の能力 param_ にその職業の倍率 (%) を掛け,
        /// その職業のレベル 2 から 1 つごとに倍率を 10% 足し, ごちそうで上がった分 bonus_up を足す.
        /// </summary>
        public int[] GetDispValue(global::data.Job job)
        {
            // A job never taken has level 0, so it is raised to 1 here and gets no level bonus.
            int lv = main.AppData.ClampMin(job_lv_[job.id_], 1);
            int[] value = new int[4];
            for (int i = 0; i < value.Length; i++)
            {
                // Example: param 500, rate 120, level 3 gives 500 * 120 * 120 / 10000 = 720, with
                // integer division dropping any remainder.
                value[i] = param_[i] * job.clerkParam_rate_[i] * (100 + (lv - 1) * LV_RATE) / 10000;
                // bonus_up has three entries, so research (index 3) gets no bonus.
                if (i < bonus_up.Length)
                {
                    value[i] += bonus_up[i];
                }
                // The clamp comes after the bonus, so the bonus cannot push a value out of range.
                value[i] = ClampParam(i, value[i]);
            }
            return value;
        }

        /// <summary>分類 category のスキルのうち, この店員が覚えたいちばん高いレベルのものの id (無ければ -1).
        /// 覚えたスキルは, 就いたことのある職業ごとに learn_skillId の先頭からその職業のレベルの数だけ.</summary>
        public int GetSkillIdFromCategory(int category)
        {
            main.AppData ap = main.AppData.GetInstance();
            int skillId = -1;
            // The index of job_lv_ is used as the index into ap.job_ as well.
            for (int j = 0; j < job_lv_.Length; j++)
            {
                int[] learn = ap.job_[j].learn_skillId;
                // A job at level n gives its first n learn_skillId entries, so a job at level 0
                // gives none.
                for (int k = 0; k < job_lv_[j] && k < learn.Length; k++)
                {
                    if (learn[k] == -1 || ap.skill_[learn[k]].category_ != category)
                    {
                        continue;
                    }
                    // Only a strictly higher lv_ replaces the pick, so on a tie the first skill
                    // found is kept.
                    if (skillId == -1 || ap.skill_[learn[k]].lv_ > ap.skill_[skillId].lv_)
                    {
                        skillId = learn[k];
                    }
                }
            }
            return skillId;
        }

        /// <summary>今の職業で能力を求め直す: disp_v_nonSkill は職業だけ, disp_v は装備スキルの分も足す.</summary>
        public void SetDispValue()
        {
            disp_v_nonSkill = GetDispValue(job_);
            // The copy keeps the skill bonuses out of disp_v_nonSkill.
            disp_v = (int[])disp_v_nonSkill.Clone();
            main.AppData ap = main.AppData.GetInstance();
            for (int i = 0; i < skill_equipId.Length; i++)
            {
                if (skill_equipId[i] == -1)
                {
                    continue;
                }
                global::data.Skill skill = ap.skill_[skill_equipId[i]];
                // A category past the end of the table, or marked -1, raises no ability.
                if (skill.category_ >= SKILL_UP_PARAM.Length || SKILL_UP_PARAM[skill.category_] == -1)
                {
                    continue;
                }
                int param = SKILL_UP_PARAM[skill.category_];
                // SKILL_UP is indexed by the ability, not the category. Example: a level 3 skill
                // in category 0 raises cooking (2) by 3 * 20 = 60, and one in category 2 raises
                // research (3) by 3 * 2 = 6. Skills aimed at the same ability add up.
                disp_v[param] = ClampParam(param, disp_v[param] + skill.lv_ * SKILL_UP[param]);
            }
        }

        /// <summary>
        /// 職業 jobId に就く. はじめての職業はレベル 1 になり, 固有スキル (learn_skillId[0]) があれば枠 0 に入る
        /// (同じ分類のスキルがほかの枠にあれば外す). 能力を求め直す.
        /// </summary>
        public void SetJob(int jobId)
        {
            main.AppData ap = main.AppData.GetInstance();
            job_ = ap.job_[jobId];
            job_id_ = jobId;
            if (job_lv_[jobId] == 0)
            {
                job_lv_[jobId] = 1;
            }
            int fixedSkill = job_.learn_skillId[0];
            if (fixedSkill != -1)
            {
                // Slot 0 is overwritten whatever it held before.
                skill_equipId[0] = fixedSkill;
                // The loop starts at 1 so the fixed skill just placed is not removed.
                for (int i = 1; i < skill_equipId.Length; i++)
                {
                    if (skill_equipId[i] != -1 && ap.skill_[skill_equipId[i]].category_ == ap.skill_[fixedSkill].category_)
                    {
                        skill_equipId[i] = -1;
                    }
                }
            }
            // This must run after the slot changes so that disp_v includes the new skills.
            SetDispValue();
        }

        /// <summary>能力の範囲: 速度・魅力・調理は 0 ～ 999, 研究は 3 ～ 99.</summary>
        static int ClampParam(int index, int value)
        {
            // Index 3 is research, which has its own range.
            if (index == 3)
            {
                return main.AppData.Clamp(value, 3, 99);
            }
            return main.AppData.Clamp(value, 0, 999);
        }
    }
}
