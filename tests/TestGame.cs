using System;
using System.Collections.Generic;
using System.IO;
using form;
using kairo.unity.ui;
using main;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    /// <summary>
    /// The program started once for all tests (its parts are singletons), as the example host starts it.
    /// Reset() gives each test a fresh game with the game form and the in-game menu, as after a new game and its ﾒﾆｭｰ key.
    /// </summary>
    public static class TestGame
    {
        static GameMain game_;

        /// <summary>The form on top right after the start (before any test acted).</summary>
        public static kairo.unity.form.FormBase firstForm_;

        public static string saveDir_ = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId);

        public static GameMain Game()
        {
            if (game_ == null)
            {
                if (Directory.Exists(saveDir_))
                {
                    Directory.Delete(saveDir_, true);
                }
                game_ = new GameMain();
                game_.Start(saveDir_);
                Run("wait:3");
                firstForm_ = FormManager.GetInstance().GetTopForm();
            }
            return game_;
        }

        /// <summary>A new game (saved in slot 0) with the shop screen and the in-game menu on it; `menu` false leaves the shop screen alone.</summary>
        public static void Reset(bool menu = true, int cuisine = 0)
        {
            Game();
            AppData apdat = AppData.GetInstance();
            data.PlayerData.GetInstance().initMenuSelect_ = cuisine;
            apdat.NewGame(0, "");
            FormManager.GetInstance().ChangeCurrentForm(apdat.frmGame_, false);
            if (menu)
            {
                apdat.Push(new SubForm(SubForm.TYPE_MAIN_MENU));
            }
            Run("wait:3");
        }

        /// <summary>Each argument as the example host takes it, one frame each.</summary>
        public static void Run(params string[] args)
        {
            foreach (string arg in args)
            {
                example.Program.Step(Game(), arg);
                game_.Frame();
            }
        }

        /// <summary>The texts that the last frame drew.</summary>
        public static List<string> Texts()
        {
            List<string> list = new List<string>();
            foreach (DrawnText t in game_.GetGraphics().GetDrawnTexts())
            {
                list.Add(t.text_);
            }
            return list;
        }

        /// <summary>The texts of the last frame in one string, for Contains checks.</summary>
        public static string Screen()
        {
            return string.Join("\n", Texts());
        }

        /// <summary>Reads the talk windows on top to their end (ok reveals the text or turns the page), until another window shows.</summary>
        public static void CloseTalks()
        {
            for (int i = 0; i < 30 && Top() != null && Top().type_ == SubForm.TYPE_TALK; i++)
            {
                Run("ok", "wait:20");
            }
        }

        /// <summary>The form on top.</summary>
        public static SubForm Top()
        {
            return FormManager.GetInstance().GetTopForm() as SubForm;
        }
    }
}
