namespace data
{
    public partial class ManagePlan
    {
        /// <summary>実施中の状態 (state_).</summary>
        public const int STATE_ACTING = 5;

        /// <summary>状態を state にする.</summary>
        public void ChangeState(int state)
        {
            state_ = state;
        }

        /// <summary>
        /// 店 storeIndex (now_store の番号) でこの計画を実施する. 1: 決定, 2: 資金が足りない.
        /// 改装・出店・移転・拡張 (task 2, 3, 4, 12) は選択の画面ですでに払っているので, それ以外の計画だけ cost_ を払う.
        /// 店はこの計画を実施中になり, 残りカウント acting_cnt は term_ * 3 * 3600 / 24 から始まる.
        /// </summary>
        public int DecideLeaderInstruct(int storeIndex)
        {
            main.AppData ap = main.AppData.GetInstance();
            if (OptionFormType() == -1)
            {
                if (cost_ > ap.save_.lngs[0])
                {
                    return 2;
                }
                ap.SubMoney(cost_, 3);
            }
            global::data.PlayerData.GetInstance().now_store[storeIndex].acting_leaderInstructId_ = id_;
            acting_cnt = term_ * 3 * 3600 / 24;
            ChangeState(STATE_ACTING);
            return 1;
        }

        /// <summary>計画の中身を選ぶ画面: 出店・移転・拡張はエリア情報 (52), 改装はレイアウト設定 (62). ほかは無し (null).</summary>
        public global::form.SubForm SelectLeaderInstruct()
        {
            int type = OptionFormType();
            if (type == -1)
            {
                return null;
            }
            return new global::form.SubForm(type);
        }

        /// <summary>SelectLeaderInstruct の画面の種類 (無ければ -1).</summary>
        int OptionFormType()
        {
            if (task_ == 3 || task_ == 4 || task_ == 12)
            {
                return global::form.SubForm.TYPE_AREA_INFO;
            }
            if (task_ == 2)
            {
                return global::form.SubForm.TYPE_SETLAYOUT;
            }
            return -1;
        }
    }
}
