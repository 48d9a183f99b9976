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
        public void TheStartOpensTheMenuAndDownOkOpensTheSecondRow()
        {
            TestGame.Game();
            Assert.Contains("料理ﾒﾆｭｰ", TestGame.firstScreen_);
            Assert.Contains("経営計画", TestGame.firstScreen_);
            TestGame.Reset();
            TestGame.Run("down", "ok", "wait:3");
            Assert.NotEqual(SubForm.TYPE_MAIN_MENU, TestGame.Top().type_);
        }
    }
}
