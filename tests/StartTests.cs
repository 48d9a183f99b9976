using kairo.unity.surface;
using kairo.unity.ui;
using form;
using Xunit;

namespace tests
{
    public class StartTests
    {
        [Fact]
        public void TapOnThePadsBackKeyArrivesAtCanvas()
        {
            TestGame.Reset();
            ((SurfaceManager)Canvas.GetInstance().GetSurfaceManager()).Tap(270, 345);
            Canvas.GetInstance().UpdateKeyState();
            Assert.True(Canvas.GetInstance().CheckKeyPulse(0x400000));
        }

        [Fact]
        public void TheStartOpensTheMenuAndDownOkOpensTheSecondRowsWindow()
        {
            TestGame.Game();
            Assert.Contains("料理ﾒﾆｭｰ", TestGame.firstScreen_);
            Assert.Contains("経営計画", TestGame.firstScreen_);
            TestGame.Reset();
            TestGame.Run("down", "ok", "wait:3");
            // 経営計画 opens the plan window (46) for the store, with the secretary's talk over it; the menus close
            FormManager fm = FormManager.GetInstance();
            SubForm plan = (SubForm)fm.GetForm(1);
            Assert.Equal(SubForm.TYPE_LEADER_STUDY2, plan.type_);
            Assert.Equal(SubForm.TYPE_TALK, TestGame.Top().type_);
            Assert.Same(TestGame.Top(), fm.GetForm(2));
        }
    }
}
