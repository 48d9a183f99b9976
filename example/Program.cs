/*
 * Runs the game without Unity from the command line. Main starts GameMain with a save directory
 * and runs one frame. For each argument, Step turns it into one input and Main runs one more
 * frame. Print then lists what the last frame drew. Step reaches the game only through shared
 * singletons (Canvas, AppData, FormManager) and the static panel.MainPanel.typed_, so each input
 * takes effect on the frame that follows it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using form;
using kairo.unity.surface;
using kairo.unity.ui;
using main;

namespace example
{
    /// <summary>
    /// Unity の代わりにゲームを動かすホスト. 引数を入力に変えてフレームを回し、最後の画面の文字を上から順に出す.
    /// 引数: up down left right ok soft1 soft2 soft3 soft4 (キー), tap:X,Y (画面座標のタップ), wait:N (Nフレーム),
    /// open:TYPE[:VALUE1][,FIELD=N…] (ウィンドウを開く), debug (デバッグフォーム), text:NAME (次の文字入力に打つ文字),
    /// key:N (ビット N のキーを押す: 1 はデバッグ, 16 はスキップ).
    /// セーブの置き場は環境変数 GAME_SAVE_DIR (無ければ ./saves).
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Each value is a single-bit mask handed unchanged to Canvas.KeyClick. "key:N" passes its
        /// number the same way, so "ok" behaves like "key:1048576" (0x100000).
        /// </summary>
        static readonly Dictionary<string, int> KEYS = new Dictionary<string, int> {
            { "left", 0x10000 }, { "up", 0x20000 }, { "right", 0x40000 }, { "down", 0x80000 }, { "ok", 0x100000 },
            { "soft1", 0x200000 }, { "soft2", 0x400000 }, { "soft3", 0x800000 }, { "soft4", 0x1000000 },
        };

        public static int Main(string[] args)
        {
            string saveDir = Environment.GetEnvironmentVariable("GAME_SAVE_DIR") ?? Path.Combine(Directory.GetCurrentDirectory(), "saves");
            GameMain game = new GameMain();
            game.Start(saveDir);
            game.Frame();
            foreach (string arg in args)
            {
                Step(game, arg);
                game.Frame();
            }
            Print(game);
            return 0;
        }

        /// <summary>引数ひとつをホストの入力に変える.</summary>
        public static void Step(GameMain game, string arg)
        {
            Canvas canvas = Canvas.GetInstance();
            if (KEYS.TryGetValue(arg, out int key))
            {
                canvas.KeyClick(key);
            }
            else if (arg.StartsWith("tap:"))
            {
                string[] xy = arg.Substring(4).Split(',');
                ((SurfaceManager)canvas.GetSurfaceManager()).Tap(int.Parse(xy[0]), int.Parse(xy[1]));
            }
            else if (arg.StartsWith("key:"))
            {
                canvas.KeyClick(int.Parse(arg.Substring(4)));
            }
            else if (arg.StartsWith("text:"))
            {
                panel.MainPanel.typed_ = arg.Substring(5);
            }
            else if (arg.StartsWith("wait:"))
            {
                // Runs only N-1 frames because Main runs one more after Step returns. "wait:3"
                // gives 2 here plus 1 there, 3 in total. "wait:1" and "wait:0" run none here and
                // still get Main's one.
                for (int i = int.Parse(arg.Substring(5)); i > 1; i--)
                {
                    game.Frame();
                }
            }
            else if (arg.StartsWith("open:"))
            {
                // Example "open:12:5,page_=2": parts is {"12:5", "page_=2"} and head is {"12",
                // "5"}. The limit of 2 keeps any later colons in the value. Make(12, "5") builds
                // the window, and the loop then sets its field page_ to 2.
                string[] parts = arg.Substring(5).Split(',');
                string[] head = parts[0].Split(':', 2);
                SubForm sub = Make(int.Parse(head[0]), head.Length > 1 ? head[1] : null);
                for (int i = 1; i < parts.Length; i++)
                {
                    string[] kv = parts[i].Split('=');
                    // GetField(string) finds only public fields, so an unknown or non-public name
                    // yields null and SetValue then throws. The value is always boxed as int.
                    typeof(SubForm).GetField(kv[0]).SetValue(sub, int.Parse(kv[1]));
                }
                AppData.GetInstance().Push(sub);
            }
            else if (arg == "debug")
            {
                FormManager.GetInstance().Push(new DebugForm());
            }
            else
            {
                throw new ArgumentException("unknown argument: " + arg);
            }
        }

        /// <summary>
        /// ウィンドウ type を作る. ゲームのコードが作り方 (Make…) で作るものはその作り方で (arg は id か文字列),
        /// ほかは new SubForm(type[, arg]).
        /// </summary>
        static SubForm Make(int type, string arg)
        {
            switch (type)
            {
                case SubForm.TYPE_TALK:
                    return SubForm.MakeTalkForm(int.Parse(arg), null);
                case SubForm.TYPE_NEWS:
                    return SubForm.MakeNews(int.Parse(arg), AppData.GetInstance().save_.strs[0]);
                case SubForm.TYPE_NO_MYMENU:
                    return SubForm.MakeNoMymenu(arg);
                case SubForm.TYPE_UPDATE_DIALOG:
                    return SubForm.MakeUpdateDialog(arg);
            }
            // Any other type takes an optional int: "open:7" calls new SubForm(7) and "open:7:3"
            // calls new SubForm(7, 3).
            return arg != null ? new SubForm(type, int.Parse(arg)) : new SubForm(type);
        }

        /// <summary>最後のフレームが描いた文字を上から順に、最上位のフォームと共に出す.</summary>
        public static void Print(GameMain game)
        {
            List<DrawnText> texts = new List<DrawnText>(game.GetGraphics().GetDrawnTexts());
            // Sorts by y, then by x within a row, so text reads top to bottom and left to right:
            // (40,10) comes before (5,20), and (5,20) before (30,20).
            texts.Sort((a, b) => a.y_ != b.y_ ? a.y_.CompareTo(b.y_) : a.x_.CompareTo(b.x_));
            foreach (DrawnText t in texts)
            {
                Console.WriteLine("{0,4},{1,4}  {2}", (int)t.x_, (int)t.y_, t.text_);
            }
            Console.WriteLine("top form: " + FormManager.GetInstance().GetTopForm());
        }
    }
}
