/*
 * With GAME_LANG set to a non-Japanese code, checks that the dish list and the food list each draw
 * a tab whose tap opens the English explanation. Switching to Japanese then leaves no tab
 * component. GAME_LANG is saved first and restored in finally, so other tests keep their language.
 */
using System;
using form;
using main;
using Xunit;

namespace tests
{
    /// <summary>The English explanations of dishes and foods in a language other than Japanese.</summary>
    public class LanguageTests
    {
        [Fact]
        public void TheExplainTabOnTheDishAndFoodListsOpensTheEnglishExplanation()
        {
            string lang = Environment.GetEnvironmentVariable("GAME_LANG");
            try
            {
                Environment.SetEnvironmentVariable("GAME_LANG", "zh-CN");
                TestGame.Reset();
                AppData ap = AppData.GetInstance();
                // menu line-up, slot 0, "入れ替え": the dish list; the tab lies at the top right
                TestGame.Run("ok", "wait:2", "ok", "wait:2", "ok", "ok", "wait:2", "down", "ok", "wait:2");
                Assert.Equal(SubForm.TYPE_MENU_SELECT, TestGame.Top().type_);
                // A tap at (200,10) hits the tab, and the wait lets the explanation window open.
                TestGame.Run("tap:200,10", "wait:15");
                Assert.Equal(SubForm.TYPE_MENU_EXPLAIN, TestGame.Top().type_);
                // Newlines become spaces, so a wrapped English explanation still matches
                // en_explain_.
                Assert.Contains(ap.menu_[0].en_explain_, TestGame.Screen().Replace("\n", " "));
                // ok closes the explanation and returns to the list under it.
                TestGame.Run("ok", "wait:2");
                Assert.Equal(SubForm.TYPE_MENU_SELECT, TestGame.Top().type_);
                // slot 0, "強化する": the food list
                TestGame.Run("soft2", "wait:2", "ok", "wait:2", "ok", "wait:2");
                TestGame.CloseTalks();
                Assert.Equal(SubForm.TYPE_MENUSTREN_FOODSELECT, TestGame.Top().type_);
                TestGame.Run("tap:200,10", "wait:15");
                Assert.Equal(SubForm.TYPE_FOOD_EXPLAIN, TestGame.Top().type_);
                Assert.Contains(ap.food_[0].en_explain_, TestGame.Screen().Replace("\n", " "));
                TestGame.Run("ok", "wait:2");
                Assert.Equal(SubForm.TYPE_MENUSTREN_FOODSELECT, TestGame.Top().type_);
                // in Japanese the list draws no tab
                Environment.SetEnvironmentVariable("GAME_LANG", "ja");
                TestGame.Run("wait:2");
                // A null from GetComponent for the id built here means the list drew no tab after
                // the language switch.
                Assert.Null(surface.GameView.GetInstance().GetComponent(27, (19 << 16) | 1));
            }
            finally
            {
                Environment.SetEnvironmentVariable("GAME_LANG", lang);
            }
        }
    }
}
