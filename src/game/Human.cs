/*
 * Models one person on a map as a command queue. The Add methods append {command, value} pairs to
 * script, and each Update pops and applies at most one pair. When the queue is empty, Update
 * counts idle down, faces a random direction when it runs out, and rearms idle from IDLE_PARAM.
 * Init resets every field, so an instance can be reused. jobInfo indexes IDLE_PARAM, so it must be
 * 0, 1 or 2.
 */
namespace game
{
    /// <summary>マップ上の人物（お客さん、または店員）.</summary>
    public class Human
    {
        public const int KIND_CUSTOMER = 0;

        public const int KIND_CLERK = 1;

        /// <summary>スクリプトの命令 {命令, 値}.</summary>
        private const int CMD_CHANGESEB = 0, CMD_CHANGESTATE = 1, CMD_FLAGOFF = 2, CMD_PARTCHAIR = 3;

        /// <summary>何もしていないときの待ち時間 {最短フレーム, 乱数で足す幅}. jobInfo（0: お客さん, 1: ホール, 2: キッチン）ごと.</summary>
        public static int[][] IDLE_PARAM = new int[][]
        {
            new int[] { 90, 120 },
            new int[] { 60, 90 },
            new int[] { 60, 90 },
        };

        /// <summary>お客さんは guest_ の番号、店員は 1000 + 店員の番号.</summary>
        public int id;

        /// <summary>いる店舗（マップ）の番号.</summary>
        public int map_id;

        /// <summary>KIND_CUSTOMER / KIND_CLERK.</summary>
        public int kind;

        /// <summary>0: なし, 1: ホール, 2: キッチン.</summary>
        public int jobInfo;

        /// <summary>お客さんは guest_ の添字、店員は clerkData_ の添字（無ければ -1）.</summary>
        public int data_index = -1;

        public int frame;

        public int state;

        public int seb;

        public int flag;

        /// <summary>向き 0〜3（右上, 右下, 左下, 左上）.</summary>
        public int direct;

        /// <summary>向きを変えるまでの残りフレーム.</summary>
        public int idle;

        /// <summary>これから行う命令（int[] {命令, 値}）.</summary>
        public global::java.util.Vector script = new global::java.util.Vector();

        /// <summary>注文した料理（int[] {料理の番号, 数}）.</summary>
        public global::java.util.Vector older_menu = new global::java.util.Vector();

        /// <summary>座っているテーブルの場所（座っていなければ null）.</summary>
        public global::game.SetMath use_tableSetMath;

        public Human() { }

        public void Init(int id, int mapId, int kind, int jobInfo, int dataIndex)
        {
            this.id = id;
            map_id = mapId;
            this.kind = kind;
            this.jobInfo = jobInfo;
            data_index = dataIndex;
            frame = 0;
            state = 0;
            seb = 0;
            flag = 0;
            direct = 0;
            // Example: a customer (jobInfo 0) waits 90 plus a random 0 to 119, so 90 to 209 frames
            // pass before the first turn.
            idle = IDLE_PARAM[jobInfo][0] + GameUtil.Random(IDLE_PARAM[jobInfo][1]);
            script.RemoveAllElements();
            older_menu.RemoveAllElements();
            use_tableSetMath = null;
        }

        public void AddCommandChangeSeb(int seb)
        {
            script.AddElement(new int[] { CMD_CHANGESEB, seb });
        }

        public void AddCommandChangeState(int state)
        {
            script.AddElement(new int[] { CMD_CHANGESTATE, state });
        }

        /// <summary>flag から mask のビットを落とす命令.</summary>
        public void AddCommandFlagOff(int mask)
        {
            script.AddElement(new int[] { CMD_FLAGOFF, mask });
        }

        public void ClearScript()
        {
            script.RemoveAllElements();
        }

        /// <summary>h が椅子から立つ（席を空ける）命令を h のスクリプトに登録する.</summary>
        public void Proc_registPartChair(global::game.Human h)
        {
            // Appends to h's queue rather than this instance's; HumanManager passes the customer
            // itself.
            h.script.AddElement(new int[] { CMD_PARTCHAIR, 0 });
        }

        /// <summary>1 フレーム進める. 命令があれば 1 つ行い、無ければ時々向きを変える.</summary>
        public void Update()
        {
            // frame counts every Update since Init, including frames spent on commands;
            // HumanManager compares it with EAT_FRAME.
            frame++;
            if (script.Size() > 0)
            {
                // Commands run in the order they were added, one per frame, so two queued commands
                // take two Updates to finish.
                int[] cmd = (int[])script.ElementAt(0);
                script.RemoveElementAt(0);
                switch (cmd[0])
                {
                    case CMD_CHANGESEB:
                        seb = cmd[1];
                        break;
                    case CMD_CHANGESTATE:
                        state = cmd[1];
                        break;
                    case CMD_FLAGOFF:
                        // Clears only the bits set in the mask; for example, flag 0b1011 with mask
                        // 0b0011 becomes 0b1000.
                        flag &= ~cmd[1];
                        break;
                    case CMD_PARTCHAIR:
                        // Dropping the reference frees the seat, because HumanManager counts seat
                        // use by comparing use_tableSetMath.
                        use_tableSetMath = null;
                        break;
                }
            }
            else if (--idle <= 0)
            {
                // This is reached only on frames with no pending command, so queued commands pause
                // the idle countdown.
                direct = GameUtil.Random(4);
                idle = IDLE_PARAM[jobInfo][0] + GameUtil.Random(IDLE_PARAM[jobInfo][1]);
            }
        }
    }
}
