/*
 * Renders the body of one pop-up panel per frame by branching on type_, and hands any type not
 * handled here to DrawInfoWindows. Each branch looks up its record in apdat_ through an index field set
 * elsewhere on the form, such as furnitureSet_index, guest_index, menu_index, clerkData_index,
 * job_index or recipe_index. Some branches read PlayerData's menu-development selections or p_data
 * instead. frame_ drives the animation timing, page_ picks which page of a multi-page panel is
 * shown, and select_ marks the highlighted row. Animated reveals, lifts and fades map frame_
 * through GameUtil.RateConvert against timing tables like anime_getTable and anime_jobChange.
 * Touch regions are registered with surface.GameView.AddTouch during drawing, so a panel's input
 * zones exist only on frames where that page is drawn.
 */
using data;
using game;
using java.lang;
using java.util;
using kairo.unity.ui;
using kairo.unity.util;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// Dispatches on type_ with one if/else chain, so each call draws exactly one panel layout.
		/// Every PushFontSize, ClipRect and SetFlipMode(1) inside a branch is undone before the
		/// branch ends, and edits must keep those pairs balanced.
		/// </summary>
		private void DrawEventWindows(Graphics g)
		{
			int x = 0;
			int y = 0;
			int x2 = 0;
			int y2 = 0;
			// Captured once before any branch changes the font size. The recipe branch later uses
			// it to measure its title width.
			kairo.unity.ui.Font font = g.GetFont(null);
			if (this.type_ == TYPE_GET_TABLE)
			{
				this.apdat_.DrawWindow(g, 222, 170, 0, "イベント");
				this.apdat_.DrawBox(g, 15, 139, 224, 202);
				// Furniture-acquired notice: the set is picked by furnitureSet_index and drawn
				// inside a clipped frame, with an animated caption below.
				FurnitureSet furnitureSet = this.apdat_.furnitureSet_[this.furnitureSet_index];
				x = 77;
				y = 72;
				g.DrawImage(this.apdat_.resCom_.img[130], 30f, (float)(y - 4));
				g.DrawImage(this.apdat_.resCom_.img[73], x, y - 2);
				// Until frame_ passes the last entry of anime_getTable, the two side sprites hold
				// fixed frames 0 and 1. After that, both switch to the blinking pair of frames 3
				// and 4.
				if (this.frame_ > this.anime_getTable[this.anime_getTable.Length - 1])
				{
					int blink = 0;
					// The expression parses as (frame_ % 6) * 2 < 6, which is true for remainders
					// 0 to 2. So blink is 1 on frames 0, 1, 2 and 0 on frames 3, 4, 5, toggling
					// every three frames.
					if (this.frame_ % 6 * 2 < 6)
					{
						blink = 1;
					}
					this.apdat_.DrawSeb(g, x + 110, y + 69, this.apdat_.resCom_.seb[33], this.apdat_.resCom_.img[200], blink + 3);
					this.apdat_.DrawSeb(g, x - 22, y + 69, this.apdat_.resCom_.seb[62], this.apdat_.resCom_.img[199], blink + 3);
				}
				else
				{
					this.apdat_.DrawSeb(g, x + 110, y + 69, this.apdat_.resCom_.seb[33], this.apdat_.resCom_.img[200], 0);
					this.apdat_.DrawSeb(g, x - 22, y + 69, this.apdat_.resCom_.seb[62], this.apdat_.resCom_.img[199], 1);
				}
				// Limits the furniture drawing to an 82 by 67 box at (82, 73). The matching
				// PopClip must follow before anything else is drawn.
				g.ClipRect(82f, 73f, 82f, 67f, true);
				this.Draw_furnitureSet(g, x + 58, y + 20, furnitureSet, null);
				g.PopClip();
				y = 176;
				// Reveals the caption top-down: as frame_ runs from anime_getTable[0] to
				// anime_getTable[1], the clip height grows from 0 to 13 pixels.
				int clipHeight = GameUtil.RateConvert((int)this.frame_, this.anime_getTable[0], this.anime_getTable[1], 0, 13, true);
				g.SetColor(SubForm.SC_WINDOW_BLACK);
				g.ClipRect(0f, (float)y, 240f, (float)clipHeight, true);
				// The two branches pass different key strings to LT, one with a space before the
				// particle. Each language therefore looks up its own text.
				if (MyFormBase.Jp())
				{
					g.DrawString(MyFormBase.LT("<0> を手に入れました", furnitureSet.name_), 120f, (float)y, 2);
				}
				else
				{
					g.DrawString(MyFormBase.LT("<0>を手に入れました", furnitureSet.name_), 120f, (float)y, 2);
				}
				g.PopClip();
				// Registers touch id 2 on every frame this notice is drawn, so the notice accepts
				// that touch only while it is on screen.
				surface.GameView.AddTouch(2, kairo.unity.surface.TouchOption.Create(2));
			}
			else if (this.type_ == TYPE_GET_GUEST)
			{
				this.apdat_.DrawWindow(g, 222, 170, 0, "イベント");
				this.apdat_.DrawBox(g, 15, 139, 224, 202);
				// Guest-unlocked notice: same frame as the furniture notice, with two animated
				// mini characters and the guest sprite.
				Guest guest = this.apdat_.guest_[this.guest_index];
				x = 77;
				y = 72;
				g.DrawImage(this.apdat_.resCom_.img[130], 30f, (float)(y - 4));
				g.DrawImage(this.apdat_.resCom_.img[73], x, y - 2);
				bool animate = true;
				y2 = 143;
				// Two mini characters stand at fixed x positions. i % 2 passes 0 to the left one
				// and 1 to the right one.
				int[] charaX = new int[]
				{
					54,
					188
				};
				for (int i = 0; i < 2; i++)
				{
					int delay = 0;
					// Before anime_getTable[1], -1 is passed as the animation frame, which holds a
					// still pose. Afterwards, the frames elapsed since that mark are passed (delay
					// is always 0 here).
					if (this.frame_ < this.anime_getTable[1])
					{
						this.p_data.Draw_miniChara(g, charaX[i], y2, -1, i % 2, true);
					}
					else
					{
						this.p_data.Draw_miniChara(g, charaX[i], y2, this.frame_ - this.anime_getTable[1] - delay, i % 2, animate);
					}
				}
				HumanManager.Draw_human(g, tempDisp_human, 120, y + 51, guest.id_, 0, 2, true, null, 0);
				y = 168;
				// This caption has two text lines, so its clip opens to 29 pixels rather than 13.
				int clipHeight = GameUtil.RateConvert(this.frame_, this.anime_getTable[0], this.anime_getTable[1], 0, 29, true);
				g.SetColor(SubForm.SC_WINDOW_BLACK);
				g.ClipRect(0f, (float)y, 240f, (float)clipHeight, true);
				g.DrawString(MyFormBase.LT("<0>さんが", guest.name_), 120f, (float)y, 2);
				g.DrawString("来店できるようになりました。", 120f, (float)(y + 16), 2);
				g.PopClip();
				surface.GameView.AddTouch(2, kairo.unity.surface.TouchOption.Create(2));
			}
			else if (this.type_ == TYPE_GET_NEWMENU)
			{
				this.apdat_.DrawWindow(g, 222, 170, 0, "イベント");
				this.apdat_.DrawBox(g, 15, 139, 224, 202);
				// New-dish notice: the layout matches the guest notice, with the dish icon
				// replacing the guest sprite.
				data.Menu menu = this.apdat_.menu_[this.menu_index];
				x = 77;
				y = 72;
				g.DrawImage(this.apdat_.resCom_.img[130], 30f, (float)(y - 4));
				g.DrawImage(this.apdat_.resCom_.img[73], x, y - 2);
				bool animate = true;
				y2 = 143;
				int[] charaX = new int[]
				{
					54,
					188
				};
				for (int j = 0; j < 2; j++)
				{
					int delay = 0;
					if (this.frame_ < this.anime_getTable[1])
					{
						this.p_data.Draw_miniChara(g, charaX[j], y2, -1, j % 2, true);
					}
					else
					{
						this.p_data.Draw_miniChara(g, charaX[j], y2, this.frame_ - this.anime_getTable[1] - delay, j % 2, animate);
					}
				}
				// Icons sit in a sheet of 16-pixel cells, 15 per row. For example, icon_ 37
				// selects column 37 % 15 = 7 (x 112) and row 37 / 15 = 2 (y 32).
				g.DrawImage(this.apdat_.resCom_.img[112], 112f, y + 51 - 16, menu.icon_ % 15 * 16, menu.icon_ / 15 * 16, 16, 16);
				y = 168;
				int clipHeight = GameUtil.RateConvert(this.frame_, this.anime_getTable[0], this.anime_getTable[1], 0, 29, true);
				g.SetColor(SubForm.SC_WINDOW_BLACK);
				g.ClipRect(0f, (float)y, 240f, (float)clipHeight, true);
				g.DrawString(MyFormBase.LT("<0>を", menu.name_), 120f, (float)y, 2);
				g.DrawString("手に入れました。", 120f, (float)(y + 16), 2);
				g.PopClip();
				surface.GameView.AddTouch(2, kairo.unity.surface.TouchOption.Create(2));
			}
			else if (this.type_ == TYPE_JOB_CHANGE)
			{
				// Job-change panel: a lidded box lifts off the clerk, shakes, and drops back,
				// after which a speech bubble appears and the stats switch to the new job's
				// values.
				ClerkData clerkData = this.apdat_.clerkData_[this.clerkData_index];
				Job job = this.apdat_.job_[this.job_index];
				this.apdat_.DrawWindow(g, 222, 169, 0, "イベント");
				this.apdat_.DrawBox(g, 15, 141, 224, 187);
				y = 71;
				g.DrawImage(this.apdat_.resCom_.img[130], 30f, (float)y);
				HumanManager.Draw_clerk(g, tempDisp_human, 120, y + 71, clerkData.id_, 13, 2, clerkData.jobInfo_, false, clerkData.job_);
				x2 = 120;
				y2 = y + 71;
				int boxWidth = 25;
				// Nothing of the box is drawn before anime_jobChange[0]. From [0] to [1] the lid
				// rises 0 to 22 pixels, from [1] to [2] it holds and shakes, and from [2] to [3]
				// it lowers back. From [3] onward no box is drawn.
				if (this.frame_ >= anime_jobChange[0])
				{
					if (this.frame_ < anime_jobChange[1])
					{
						int lift = GameUtil.RateConvert((int)this.frame_, anime_jobChange[0], anime_jobChange[1], 0, 22, true);
						// The 4-pixel strip at source y 25 is the box base. The top piece's source
						// height 3 + lift grows as it is drawn lift pixels higher, so the box
						// appears to stretch upward.
						g.DrawImage(this.apdat_.resCom_.img[76], x2 - boxWidth / 2, y2 - 4, 0, 25, 25, 4);
						g.DrawImage(this.apdat_.resCom_.img[76], x2 - boxWidth / 2, y2 - 4 - 3 - lift, 0, 0, 25, 3 + lift);
					}
					else if (this.frame_ < anime_jobChange[2])
					{
						// Splits each 25-frame cycle into five 5-frame phases. Phase 1 shifts the
						// box body 1 pixel left and phase 3 shifts it 1 pixel right. For example,
						// 17 frames after anime_jobChange[1], phase is 3 and the body moves right.
						int phase = (this.frame_ - anime_jobChange[1]) % 25 / 5;
						int shake = 0;
						if (phase == 1)
						{
							shake = -1;
						}
						else if (phase == 3)
						{
							shake = 1;
						}
						g.DrawImage(this.apdat_.resCom_.img[76], x2 - boxWidth / 2, y2 - 4, 0, 25, 25, 4);
						g.DrawImage(this.apdat_.resCom_.img[76], x2 - boxWidth / 2, y2 - 29, 0, 0, 25, 3);
						g.DrawImage(this.apdat_.resCom_.img[76], x2 - boxWidth / 2 + shake, y2 - 26, 0, 3, 25, 22);
					}
					else if (this.frame_ < anime_jobChange[3])
					{
						int lift = GameUtil.RateConvert((int)this.frame_, anime_jobChange[2], anime_jobChange[3], 22, 0, true);
						g.DrawImage(this.apdat_.resCom_.img[76], x2 - boxWidth / 2, y2 - 4, 0, 25, 25, 4);
						g.DrawImage(this.apdat_.resCom_.img[76], x2 - boxWidth / 2, y2 - 4 - 3 - lift, 0, 0, 25, 3 + lift);
					}
				}
				// The bubble appears halfway between anime_jobChange[3] and [4]. For example, with
				// 40 and 60 it shows from frame 50 on.
				if (this.frame_ >= (anime_jobChange[3] + anime_jobChange[4]) / 2)
				{
					if (MyFormBase.Jp())
					{
						// In Japanese the bubble is assembled from two end-cap sprites and a
						// 60-pixel middle slice. Other languages use Draw_fukidashi, which sizes
						// the bubble itself.
						int bubbleWidth = 60;
						y = 87;
						this.apdat_.DrawSeb(g, 120 - bubbleWidth / 2 - 6, y, this.apdat_.resCom_.seb[23], this.apdat_.resCom_.img[37], 0);
						this.apdat_.DrawSeb(g, 120 + bubbleWidth / 2, y, this.apdat_.resCom_.seb[23], this.apdat_.resCom_.img[37], 1);
						g.DrawImage(this.apdat_.resCom_.img[37], 120 - bubbleWidth / 2, y, 36 - bubbleWidth / 2, 0, bubbleWidth, 21);
						g.SetColor(SubForm.SC_WINDOW_BLACK);
						g.DrawString("がんばるぞ", 120f, (float)(y + 3), 2);
					}
					else
					{
						y = 87;
						this.apdat_.Draw_fukidashi(g, "がんばるぞ", 120, y);
					}
				}
				g.SetColor(SubForm.SC_WINDOW_BLACK);
				// The pre-skill values are shown until anime_jobChange[4]. From that frame, the
				// values computed for the new job replace them, so the bars jump at that moment.
				int[] values = clerkData.disp_v_nonSkill;
				if (this.frame_ >= anime_jobChange[4])
				{
					values = clerkData.GetDispValue(job);
				}
				for (int k = 0; k < 4; k++)
				{
					// Lays the four stats out in a 2 by 2 grid, with k % 2 as the column and k / 2
					// as the row. For example, k = 3 lands in column 1 at y 178.
					x2 = 21 + k % 2 * 99;
					y2 = 157 + k / 2 * 21;
					g.SetColor(Graphics.GetColorOfRGB(233, 233, 232));
					g.DrawRect((float)x2, (float)y2, 91f, 16f);
					g.SetColor(Graphics.GetColorOfRGB(191, 239, 243));
					g.FillRect((float)(x2 + 1), (float)(y2 + 1), 40f, 15f);
					g.SetColor(Graphics.GetColorOfRGB(233, 233, 232));
					g.DrawLine(x2 + 1 + 40, y2, x2 + 1 + 40, y2 + 15, 1f);
					g.SetColor(SubForm.SC_WINDOW_BLUE);
					if (MyFormBase.Jp())
					{
						g.DrawString(ClerkData.PARAM_STR[k], (float)(x2 + 1 + 20), (float)(y2 + 3), 2);
					}
					else
					{
						int fontOffset = 1;
						int fontSize = 10;
						// Outside Japanese, only the fourth label is drawn one size smaller (9
						// instead of 10).
						if (k == 3)
						{
							fontSize = 9;
						}
						MyFormBase.PushFontSize(g, fontSize);
						g.DrawString(ClerkData.PARAM_STR[k], (float)(x2 + 1 + 20), (float)(y2 + 3 + fontOffset), 2);
						MyFormBase.BackFontSize(g);
					}
					int val;
					// The fourth stat is mapped from the range 3 to 99 and the others from 0 to
					// 999. All of them map onto a bar width of 0 up to 49 pixels.
					if (k == 3)
					{
						val = GameUtil.RateConvert(values[k], 3, 99, 0, 49, true);
					}
					else
					{
						val = GameUtil.RateConvert(values[k], 0, 999, 0, 49, true);
					}
					g.SetColor(Graphics.GetColorOfRGB(133, 214, 81));
					g.FillRect(x2 + 42, y2 + 1, val, 15f);
					g.SetColor(Graphics.GetColorOfRGB(92, 51, 51));
					// Numbers appear only once the last anime_jobChange entry is reached, after
					// the bars have switched to the new values.
					if (this.frame_ >= anime_jobChange[anime_jobChange.Length - 1])
					{
						this.apdat_.DrawNumImage(g, 14, values[k], x2 + 68, y2 + 4, 0, 2);
					}
				}
				y = 202;
				// The bottom button is drawn as active only when the animation has finished, so
				// the panel cannot be confirmed mid-animation.
				bool canClose = false;
				if (this.frame_ >= anime_jobChange[anime_jobChange.Length - 1])
				{
					canClose = true;
				}
				Draw_btmMsg(g, "了解", y - 2, canClose, canClose);
				this.apdat_.DrawEffectSubWin(g);
			}
			else if (this.type_ == TYPE_JOB_CHANGE_SETSKILL)
			{
				// Skill-equip panel for one clerk: shows the clerk's store assignment and three
				// tappable skill slots.
				ClerkData clerk = this.apdat_.clerkData_[this.clerkData_index];
				this.apdat_.DrawWindow(g, 222, 159, 0, "店員情報");
				this.apdat_.DrawBox(g, 16, 79, 224, 177);
				y = 75;
				// nowStoreIndex of -1 means the clerk has no store. In that case only the name and
				// a fixed label are drawn; otherwise a store sprite and the job-info text are
				// drawn too.
				if (clerk.nowStoreIndex != -1)
				{
					this.apdat_.DrawSeb(g, 23, y - 3, this.apdat_.resCom_.seb[55], this.apdat_.resCom_.img[70], clerk.nowStoreIndex);
					g.SetColor(SubForm.SC_WINDOW_BLACK);
					g.DrawString(clerk.name_, 48f, (float)y);
					if (MyFormBase.Jp())
					{
						g.SetColor(SubForm.SC_WINDOW_BLUE);
						g.DrawString("担当", 147f, (float)y);
						g.SetColor(SubForm.SC_WINDOW_BLACK);
						g.DrawString(ClerkData.JOBINFO_STR[clerk.jobInfo_], 183f, (float)y);
					}
					else
					{
						int fontOffset = 1;
						MyFormBase.PushFontSize(g, 10);
						g.SetColor(SubForm.SC_WINDOW_BLUE);
						g.DrawString("担当", 147f, (float)(y + fontOffset));
						g.SetColor(SubForm.SC_WINDOW_BLACK);
						g.DrawString(ClerkData.JOBINFO_STR[clerk.jobInfo_], 173f, (float)(y + fontOffset));
						MyFormBase.BackFontSize(g);
					}
				}
				else
				{
					g.SetColor(SubForm.SC_WINDOW_BLACK);
					g.DrawString(clerk.name_, 48f, (float)y);
					if (MyFormBase.Jp())
					{
						g.DrawString("控室", 165f, (float)y);
					}
					else
					{
						int fontOffset = 1;
						MyFormBase.PushFontSize(g, 10);
						g.DrawString("控室", 155f, (float)(y + fontOffset));
						MyFormBase.BackFontSize(g);
					}
				}
				g.SetColor(SubForm.SC_WINDOW_BLUE);
				g.DrawString("タッチでｽｷﾙを変更", 120f, 195f, 2);
				g.SetColor(SubForm.SC_WINDOW_BLACK);
				g.DrawString("装備スキル", 120f, 95f, 2);
				x2 = 49;
				if (En())
				{
					x2 += 7;
				}
				// The three slots are drawn 25 pixels apart, starting at y 108.
				for (int l = 0; l < 3; l++)
				{
					y2 = 108 + 25 * l;
					g.DrawImage(this.apdat_.resCom_.img[110], x2, y2, 56, 0, 145, 26);
					int touchMargin = 40;
					// The slot index l (0 to 2) is ORed into 131072, so the handler for touch id
					// 27 can recover which slot was tapped. The hit box is widened by touchMargin.
					surface.GameView.AddTouch(g, 27, x2 - touchMargin / 2 - 10, y2, 145 + touchMargin, 26, 131072 | l);
					// An id of -1 marks an empty slot, which is drawn with the gray placeholder
					// text.
					int skillId = clerk.skill_equipId[l];
					Skill skill = null;
					if (skillId != -1)
					{
						skill = this.apdat_.skill_[skillId];
					}
					// The first slot gets an extra marker when the clerk's job has a learnable
					// skill in learn_skillId[0].
					if (l == 0 && clerk.job_.learn_skillId[0] != -1)
					{
						g.DrawImage(this.apdat_.resCom_.img[90], 18f, y2 + 2);
					}
					if (skill == null)
					{
						g.SetColor(SubForm.SC_WINDOW_GRAY);
						g.DrawString("設定なし", x2 + 52, y2 + 7, 2);
					}
					else
					{
						g.SetColor(SubForm.SC_WINDOW_BLACK);
						TextLayout.Draw(g, skill.dispName_, x2, y2 + 7, 104f, 12f, SubForm.SC_WINDOW_BLACK, 0, 34);
					}
					if (skill != null)
					{
						int savedSize = 0;
						int lvOffsetY = 0;
						int lvOffsetX = 0;
						// For zh-CN and Thai, "Lv" is drawn at size 8 with small offsets. The size
						// restored afterwards is the one read from a newly constructed Font before
						// shrinking.
						if (kairo.unity.util.Language.GetLanguageCode() == "zh-CN" || MyFormBase.TH())
						{
							kairo.unity.ui.Font smallFont = new kairo.unity.ui.Font();
							savedSize = smallFont.GetSize();
							smallFont.SetSize(8, true);
							g.SetFont(smallFont);
							lvOffsetY = 3;
							lvOffsetX = -3;
						}
						g.SetColor(Graphics.GetColorOfRGB(227, 234, 237));
						TextLayout.Draw(g, "Lv", (float)(x2 + 113 + lvOffsetX), (float)(y2 + 7 + lvOffsetY), 17f, 12f, Graphics.GetColorOfRGB(227, 234, 237), 0, 1);
						if (kairo.unity.util.Language.GetLanguageCode() == "zh-CN" || MyFormBase.TH())
						{
							kairo.unity.ui.Font restoredFont = new kairo.unity.ui.Font();
							restoredFont.SetSize(savedSize, true);
							g.SetFont(restoredFont);
						}
						this.apdat_.DrawNumImage(g, 3, (long)skill.lv_, x2 + 113 + 14, y2 + 6);
					}
				}
				g.SetColor(Graphics.GetColorOfRGB(242, 204, 198));
				g.DrawLine((float)(x2 - 1), 108f, (float)(x2 - 1), 183f, 1f);
				// The selection arrow follows select_: row n sits at y 113 + 25n + 8, beside the
				// slot column.
				this.apdat_.resCom_.seb[30].Draw(g, (float)(x2 + 150), (float)(113 + 25 * this.select_ + 8), this.apdat_.resCom_.img, -1);
			}
			else if (this.type_ == TYPE_JOB_MASTER)
			{
				// Job-mastery panel: the clerk is drawn with an animated effect. The first two
				// pages show text and wait for a tap, and the later page offers a two-option
				// choice.
				ClerkData clerk = this.apdat_.clerkData_[this.clerkData_index];
				this.apdat_.DrawWindow(g, 222, 170, 0, "イベント");
				this.apdat_.DrawBox(g, 15, 139, 224, 202);
				y = 67;
				g.DrawImage(this.apdat_.resCom_.img[130], 30f, (float)y);
				// Alternates 0 and 1 every 6 frames over a 12-frame cycle.
				int animeIndex = this.frame_ % 12 / 6;
				this.apdat_.DrawSeb(g, 120, y + 34, this.apdat_.resCom_.seb[58], this.apdat_.resCom_.img[71], animeIndex);
				HumanManager.Draw_clerk(g, tempDisp_human, 120, y + 71, clerk.id_, 13, 1, clerk.jobInfo_, false, clerk.job_);
				g.SetColor(SubForm.SC_WINDOW_BLACK);
				if (this.page_ == 0 || this.page_ == 1)
				{
					this.textLay_.Draw(g, 24f, 125f);
					surface.GameView.AddTouch(2, kairo.unity.surface.TouchOption.Create(2));
				}
				else
				{
					y = 168;
					bool changeSelected = true;
					// select_ of 1 highlights the second option; any other value highlights the
					// first.
					if (this.select_ == 1)
					{
						changeSelected = false;
					}
					Draw_btmMsg_touch(g, "転職する", 120, y - 2, changeSelected, changeSelected, 0);
					Draw_btmMsg_touch(g, "このままにする", 120, y + 18 - 2, !changeSelected, !changeSelected, 1);
				}
			}
			else if (this.type_ == TYPE_NEW_DISH)
			{
				this.apdat_.DrawWindow(g, 222, 170, 0, "イベント");
				this.apdat_.DrawBox(g, 15, 139, 224, 202);
				y = 62;
				g.DrawImage(this.apdat_.resCom_.img[130], 30f, (float)(y + 5));
				g.DrawImage(this.apdat_.resCom_.img[73], 74f, y + 5 + 2);
				// On page 1 the clerk rises as step ramps 0 to 10 over frames 0 to 10. On page 2
				// step ramps back 10 to 0. Page 0 leaves step at 0 and draws the clerk at rest
				// with pose 13.
				int step = 0;
				if (this.page_ == 1)
				{
					step = GameUtil.RateConvert((int)this.frame_, 0, 10, 0, 10, true);
				}
				else if (this.page_ == 2)
				{
					step = GameUtil.RateConvert((int)this.frame_, 0, 10, 10, 0, true);
				}
				int offsetY = 0;
				int speed = 0;
				int accel = 0;
				if (step != 0)
				{
					offsetY = 0;
					// Position is kept in thousandths of a pixel: offsetY = speed * s + accel *
					// s(s + 1) / 2, then divided by 1000 when drawing. Speed and acceleration are
					// derived from a -8000 total over 10 steps.
					speed = (int)GameUtil.SetVStop(-8000f, 10);
					accel = (int)GameUtil.SetAStop(-8000f, 10);
					offsetY = speed * step + accel * step * (step + 1) / 2;
					HumanManager.Draw_clerk(g, tempDisp_human, 120, y + 71 + offsetY / 1000, data.PlayerData.menuDev_selectClerk.id_, 18, 2, data.PlayerData.menuDev_selectClerk.jobInfo_, false, data.PlayerData.menuDev_selectClerk.job_);
				}
				else
				{
					HumanManager.Draw_clerk(g, tempDisp_human, 120, y + 71, data.PlayerData.menuDev_selectClerk.id_, 13, 2, data.PlayerData.menuDev_selectClerk.jobInfo_, false, data.PlayerData.menuDev_selectClerk.job_);
				}
				step = 0;
				// The dish icon starts its own rise after frame 10 on page 1 and is capped at 10
				// steps. For example, at frame 14 step is 4. On page 2 it stays at the final
				// position of step 10.
				if (this.page_ == 1)
				{
					step = main.AppData.ClampMax(this.frame_ - 10, 10);
				}
				else if (this.page_ == 2)
				{
					step = 10;
				}
				if (step > 0)
				{
					speed = (int)GameUtil.SetVStop(-12000f, 10);
					accel = (int)GameUtil.SetAStop(-12000f, 10);
					offsetY = speed * step + accel * step * (step + 1) / 2;
					// The recipe is recomputed each frame from PlayerData's menu-development
					// selections, so the menu and both food slots must be set before this page is
					// drawn.
					data.Recipe newRecipe = data.Recipe.GetNewRecipe(data.PlayerData.menuDev_selectMenu, data.PlayerData.menuDev_selectFood[0], data.PlayerData.menuDev_selectFood[1]);
					data.Menu menu = this.apdat_.menu_[newRecipe.new_menu_];
					g.DrawImage(this.apdat_.resCom_.img[112], 112f, (float)(y + 26 + offsetY / 1000), menu.icon_ % 15 * 16, menu.icon_ / 15 * 16, 16, 16);
				}
				if (this.page_ == 2)
				{
					// On page 2 an effect sprite cycles through four frames, each lasting 7
					// frames, in a 28-frame loop.
					step = this.frame_ % 28 / 7;
					this.apdat_.DrawSeb(g, 120, y + 36, this.apdat_.resCom_.seb[51], this.apdat_.resCom_.img[64], step);
				}
				x = 129;
				y2 = y + 43 + 23;
				g.DrawImage(this.apdat_.resCom_.img[122], x - 39, y2 - 10);
				this.apdat_.DrawSeb(g, x, y2, this.apdat_.resCom_.seb[39], this.apdat_.resCom_.img[121], 0);
				this.apdat_.DrawSeb(g, x + 14, y2, this.apdat_.resCom_.seb[38], this.apdat_.resCom_.img[120], 0);
				this.apdat_.DrawSeb(g, x + 14, y2 - 10, this.apdat_.resCom_.seb[38], this.apdat_.resCom_.img[120], 1);
				g.SetColor(SubForm.SC_WINDOW_BLACK);
				this.textLay_.Draw(g, 24f, 129f);
				surface.GameView.AddTouch(2, kairo.unity.surface.TouchOption.Create(2));
			}
			else if (this.type_ == TYPE_NEW_DISH_INFO)
			{
				// Finished-dish result panel. Page 0 shows the name, stars, price and graded taste
				// and charm; page 1 shows a comparison graph and the eight parameters.
				data.Recipe newRecipe = data.Recipe.GetNewRecipe(data.PlayerData.menuDev_selectMenu, data.PlayerData.menuDev_selectFood[0], data.PlayerData.menuDev_selectFood[1]);
				data.Menu newMenu = this.apdat_.menu_[newRecipe.new_menu_];
				this.apdat_.DrawWindow(g, 222, 170, 0, "完成");
				if (this.page_ == 0)
				{
					this.apdat_.DrawBox(g, 15, 70, 224, 119);
					this.apdat_.DrawBox(g, 15, 120, 224, 187);
				}
				y = 67;
				g.SetColor(SubForm.SC_WINDOW_BLACK);
				g.DrawString("新メニューの完成!!", 120f, (float)y, 2);
				// The two clerks come from p_data.clerks at subWin_topClerkId and the next
				// position, so that list must hold at least two entries from that index.
				ClerkData leftClerk = this.apdat_.clerkData_[((JInteger)this.p_data.clerks.ElementAt(this.p_data.subWin_topClerkId)).IntValue()];
				ClerkData rightClerk = this.apdat_.clerkData_[((JInteger)this.p_data.clerks.ElementAt(this.p_data.subWin_topClerkId + 1)).IntValue()];
				// The clip keeps only a 15-pixel band at the title row, so just part of each clerk
				// sprite shows beside the heading.
				g.ClipRect(0f, (float)y, 240f, 15f, true);
				HumanManager.Draw_clerk(g, tempDisp_human, 42, y + 26, leftClerk.id_, 13, 1, leftClerk.jobInfo_, false, leftClerk.job_);
				HumanManager.Draw_clerk(g, tempDisp_human, 198, y + 26, rightClerk.id_, 13, 2, rightClerk.jobInfo_, false, rightClerk.job_);
				g.PopClip();
				if (this.page_ == 0)
				{
					x = 30;
					y = 86;
					g.SetColor(Graphics.GetColorOfRGB(220, 225, 228));
					g.FillRect(x + 54, y + 9, 24f, 24f);
					g.DrawImage(this.apdat_.resCom_.img[112], x + 58, y + 13, newMenu.icon_ % 15 * 16, newMenu.icon_ / 15 * 16, 16, 16);
					g.SetColor(SubForm.SC_WINDOW_BLACK);
					g.DrawString(newMenu.name_, 119f, (float)(y + 10));
					this.Draw_star(g, x + 87, y + 26, newMenu.rank_, 6);
					int offset = 0;
					if (this.frame_ % 6 * 2 < 6)
					{
						offset = 1;
					}
					this.apdat_.DrawSeb(g, x + 166, y + 41, this.apdat_.resCom_.seb[33], this.apdat_.resCom_.img[200], offset + 3);
					// Flip mode mirrors the left sprite and must be reset to 0 right after, or
					// later drawing would be mirrored too.
					g.SetFlipMode(1);
					this.apdat_.DrawSeb(g, x + 14, y + 41, this.apdat_.resCom_.seb[33], this.apdat_.resCom_.img[200], offset + 5);
					g.SetFlipMode(0);
					// Page-turn touch for page 0. Page 1 registers the same touch id with a value
					// one lower (851968) and mirrored margins.
					surface.GameView.AddTouch(g, 32, 223, 131, this.apdat_.resCom_.seb[28], 0, 851969, kairo.unity.surface.TouchOption.Create().Margin(30, 50, 30, 30));
					x = 60;
					y = 141;
					g.SetColor(SubForm.SC_WINDOW_BLUE);
					g.DrawString("販売価格", (float)x, (float)y, 2);
					g.DrawString("味", (float)x, (float)(y + 19), 2);
					g.DrawString("魅力", x, y + 38, 2);
					g.SetColor(SubForm.SC_WINDOW_BLACK);
					x2 = x + 140;
					y2 = y;
					// The same grade variable is reused in turn for the price grade and the taste
					// and charm grades.
					int grade = data.Menu.GetPriceGrade(newMenu.GetMenuPrice());
					this.apdat_.DrawSeb(g, x2, y2 + 12, this.apdat_.resCom_.seb[43], this.apdat_.resCom_.img[55], grade);
					grade = data.Menu.GetMenuPGrade(this.p_data.study_pt_taste);
					this.apdat_.DrawSeb(g, x2, y2 + 12 + 19, this.apdat_.resCom_.seb[43], this.apdat_.resCom_.img[55], grade);
					grade = data.Menu.GetMenuPGrade(this.p_data.study_pt_charm);
					this.apdat_.DrawSeb(g, x2, y2 + 12 + 38, this.apdat_.resCom_.seb[43], this.apdat_.resCom_.img[55], grade);
					x2 = x + 95;
					y2 = y + 19;
					// Study points are stored scaled by 1000 and divided down for display. For
					// example, 45300 shows as 45.
					this.apdat_.DrawNumImage(g, 6, (long)(this.p_data.study_pt_taste / 1000), x2, y2, 0, 4);
					this.apdat_.DrawNumImage(g, 6, (long)(this.p_data.study_pt_charm / 1000), x2, y2 + 19, 0, 4);
					x2 = x + 96;
					y2 = y;
					// Japanese draws a comma-separated number followed by a currency sprite. Other
					// languages use DrawMoney_en, shifted 8 pixels right.
					if (MyFormBase.Jp())
					{
						this.apdat_.DrawNumImageComma(g, 6, newMenu.GetMenuPrice(), x2 - 9, y2, 0, 1, 4);
						this.apdat_.DrawSeb(g, x2 - 9, y2, this.apdat_.resCom_.seb[6], this.apdat_.resCom_.img[13], 12);
					}
					else
					{
						this.apdat_.DrawMoney_en(g, 6, (long)newMenu.GetMenuPrice(), x2 - 9 + 8, y2, 0, 0, 4);
					}
				}
				else if (this.page_ == 1)
				{
					this.apdat_.DrawBox(g, 14, 71, 134, 186);
					x = -2;
					y = 11;
					this.DrawGraph_menuElement(g, x, y, data.PlayerData.mdev_graphParam1, data.PlayerData.mdev_graphParam2, this.frame2_);
					surface.GameView.AddTouch(g, 32, 19, 129, this.apdat_.resCom_.seb[28], 3, 851968, kairo.unity.surface.TouchOption.Create().Margin(50, 30, 30, 30));
					this.apdat_.DrawBox(g, 136, 71, 227, 186);
					x = 144;
					y = 86;
					// Each row shows newMenu.v_param_[j], colored by comparing mdev_graphParam2[j]
					// with mdev_graphParam1[j]: color 6 when higher, 14 when equal, 12 when lower.
					int[] param = newMenu.v_param_;
					for (int j = 0; j < 8; j++)
					{
						y2 = y + 14 * j;
						this.apdat_.DrawSeb(g, x - 2, y2, this.apdat_.resCom_.seb[57], this.apdat_.resCom_.img[82], j);
						g.SetColor(SubForm.SC_WINDOW_BLACK);
						int numColor = 0;
						if (data.PlayerData.mdev_graphParam2[j] > data.PlayerData.mdev_graphParam1[j])
						{
							numColor = 6;
						}
						else if (data.PlayerData.mdev_graphParam2[j] == data.PlayerData.mdev_graphParam1[j])
						{
							numColor = 14;
						}
						else
						{
							numColor = 12;
						}
						this.apdat_.DrawNumImage(g, numColor, param[j], x + 77, y2 + 1, 0, 4);
						g.SetColor(Graphics.GetColorOfRGB(225, 222, 255));
						g.DrawRect((float)(x - 6), (float)(y2 - 1), 85f, 13f);
					}
				}
				// Unlike the job-change panel, this button is always active.
				y = 202;
				Draw_btmMsg(g, "了解", y - 2);
				this.apdat_.DrawEffectSubWin(g);
			}
			else if (this.type_ == TYPE_CLERK_LIST)
			{
				// Salary list: draws clerk names from ary1 starting at scrollValue_, one row every
				// 16 pixels, through the end of the list.
				this.apdat_.DrawWindow(g, 230, 192, 0, "給料");
				this.apdat_.DrawBox(g, 13, 65, 228, 199);
				x = 50;
				y = 50;
				for (int index = this.scrollValue_; index < this.ary1.Size(); index++)
				{
					int row = index - this.scrollValue_;
					ClerkData clerk = (ClerkData)this.ary1.ElementAt(index);
					y2 = y + 16 * row;
					g.SetColor(SubForm.SC_WINDOW_BLACK);
					g.DrawString(clerk.name_, (float)(x + 10), (float)y2);
				}
			}
			else if (this.type_ == TYPE_REFORM)
			{
				// A fade cycle lasts FADE_TIME_V + FADE_TIME_WAIT + FADE_TIME_V frames: fade to
				// black, hold, then fade back.
				int fadeEnd = FADE_TIME_V + FADE_TIME_WAIT + FADE_TIME_V;
				// Offsetting by the graphics origin makes the rectangle cover the game view area
				// in screen coordinates, wherever the form's origin sits.
				x = -g.GetOriginX();
				y = GameForm.VIEW_Y - g.GetOriginY();
				int window_width = GameForm.VIEW_W;
				int window_height = GameForm.VIEW_H;
				if (this.frame_ <= FADE_TIME_V)
				{
					// Opacity ramps 0 to 255 over frames 0 to 30. The fill is skipped while the
					// opacity is still 0.
					int valNum = GameUtil.RateConvert((int)this.frame_, 0, 30, 0, 255, true);
					if (valNum > 0)
					{
						g.SetColor(Graphics.GetColorOfRGB(0, 0, 0, valNum));
						g.FillRect((float)x, (float)y, (float)window_width, (float)window_height);
						g.SetRenderMode(0, 255, 0);
					}
				}
				else if (this.frame_ >= fadeEnd - FADE_TIME_V && this.frame_ < fadeEnd)
				{
					// In the last FADE_TIME_V frames before fadeEnd, opacity ramps from 255 back
					// down to 0.
					int valNum = GameUtil.RateConvert((int)this.frame_, fadeEnd - FADE_TIME_V, fadeEnd, 255, 0, true);
					if (valNum > 0)
					{
						g.SetColor(Graphics.GetColorOfRGB(0, 0, 0, valNum));
						g.FillRect((float)x, (float)y, (float)window_width, (float)window_height);
						g.SetRenderMode(0, 255, 0);
					}
				}
				else
				{
					// Every other frame, including the hold and any frame at or past fadeEnd, gets
					// an opaque black fill.
					g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
					g.FillRect((float)x, (float)y, (float)window_width, (float)window_height);
				}
			}
			else if (this.type_ == TYPE_STORE_NEWOPEN || this.type_ == TYPE_STORE_MOVE || this.type_ == TYPE_STORE_EXTEND)
			{
				// Store open, move and extend share the fade timing of the renovation branch.
				// Here, though, frames at or past fadeEnd draw nothing.
				int fadeEnd = FADE_TIME_V + FADE_TIME_WAIT + FADE_TIME_V;
				x = -g.GetOriginX();
				y = GameForm.VIEW_Y - g.GetOriginY();
				int window_width = GameForm.VIEW_W;
				int window_height = GameForm.VIEW_H;
				if (this.frame_ <= FADE_TIME_V)
				{
					int valNum = GameUtil.RateConvert((int)this.frame_, 0, 30, 0, 255, true);
					if (valNum > 0)
					{
						g.SetColor(Graphics.GetColorOfRGB(0, 0, 0, valNum));
						g.FillRect((float)x, (float)y, (float)window_width, (float)window_height);
						g.SetRenderMode(0, 255, 0);
					}
				}
				else if (this.frame_ > FADE_TIME_V && this.frame_ < fadeEnd - FADE_TIME_V)
				{
					g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
					g.FillRect((float)x, (float)y, (float)window_width, (float)window_height);
				}
				else if (this.frame_ >= fadeEnd - FADE_TIME_V && this.frame_ < fadeEnd)
				{
					int valNum = GameUtil.RateConvert((int)this.frame_, fadeEnd - FADE_TIME_V, fadeEnd, 255, 0, true);
					if (valNum > 0)
					{
						g.SetColor(Graphics.GetColorOfRGB(0, 0, 0, valNum));
						g.FillRect((float)x, (float)y, (float)window_width, (float)window_height);
						g.SetRenderMode(0, 255, 0);
					}
				}
			}
			else if (this.type_ == TYPE_MEDAL_GET)
			{
				// The medal type draws nothing in this method.
				return;
			}
			else if (this.type_ == TYPE_CLERK_JOBOFFER)
			{
				// page_ doubles as the applicant index into ary1. The title shows page_ + 1 and
				// the list size, joined by a tab for LT.
				ClerkData candidate = (ClerkData)this.ary1.ElementAt(this.page_);
				Job candidateJob = candidate.job_;
				this.apdat_.DrawWindow(g, 222, 170, 0, MyFormBase.LT("求人募集 <0>/<1>", string.Concat((object)(this.page_ + 1), "\t", (object)this.ary1.Size())));
				this.apdat_.DrawBox(g, 34, 104, 212, 126);
				this.apdat_.DrawBox(g, 15, 128, 224, 187);
				// Both arrows bob outward by 0 to 3 pixels: frame_ % 20 / 5 steps every 5 frames.
				// The values 16 and 18 tell the left arrow from the right one.
				surface.GameView.AddTouch(g, 1, 49 - this.frame_ % 20 / 5, 54, this.apdat_.resCom_.seb[28], 3, 16);
				surface.GameView.AddTouch(g, 1, 188 + this.frame_ % 20 / 5, 54, this.apdat_.resCom_.seb[28], 0, 18);
				y = 121;
				g.SetColor(SubForm.SC_WINDOW_BLACK);
				g.DrawString(candidate.name_, 120f, (float)y, 2);
				g.SetColor(SubForm.SC_WINDOW_BLUE);
				g.DrawString("タッチで交渉開始", 120f, 202f, 2);
				y = 112;
				HumanManager.Draw_clerk(g, tempDisp_human, 120, y, candidate.id_, 13, 2, candidate.jobInfo_, false, candidate.job_, candidate.sex_);
				int[] dispValue = candidate.GetDispValue(candidateJob);
				for (int n = 0; n < 4; n++)
				{
					x2 = 21 + n % 2 * 99;
					y2 = 144 + n / 2 * 21;
					g.SetColor(Graphics.GetColorOfRGB(233, 233, 232));
					g.DrawRect((float)x2, (float)y2, 91f, 16f);
					g.SetColor(Graphics.GetColorOfRGB(191, 239, 243));
					g.FillRect((float)(x2 + 1), (float)(y2 + 1), 40f, 15f);
					g.SetColor(Graphics.GetColorOfRGB(233, 233, 232));
					g.DrawLine(x2 + 1 + 40, y2, x2 + 1 + 40, y2 + 15, 1f);
					g.SetColor(SubForm.SC_WINDOW_BLUE);
					g.DrawString(ClerkData.PARAM_STR[n], (float)(x2 + 1 + 20), (float)(y2 + 3), 2);
					int val = GameUtil.RateConvert(dispValue[n], 0, 999, 0, 49, true);
					g.SetColor(Graphics.GetColorOfRGB(133, 214, 81));
					g.FillRect(x2 + 42, y2 + 1, val, 15f);
					g.SetColor(Graphics.GetColorOfRGB(92, 51, 51));
					// Unlike the job-change panel, values here are drawn as plain text at once,
					// with no reveal timing.
					g.DrawString(string.Empty + dispValue[n], x2 + 68, y2 + 3, 2);
				}
			}
			else if (this.type_ == TYPE_PUMPKIN)
			{
				// Supplier shop list: shows up to six stock rows with scrolling, a selection
				// highlight, and the held count of the selected food.
				this.apdat_.DrawWindow(g, 222, 165, 0, "パンプキン商会");
				this.apdat_.DrawBox(g, 16, 75, 224, 177);
				this.apdat_.DrawBox(g, 16, 178, 224, 200);
				// The clip shows only a 16 by 18 window of the shopkeeper sprite.
				g.ClipRect(23f, 68f, 16f, 18f, true);
				this.apdat_.DrawSeb(g, 31, 95, this.apdat_.resCom_.seb[65], this.apdat_.resCom_.img[198], 1);
				g.PopClip();
				y = 71;
				g.SetColor(SubForm.SC_WINDOW_BLACK);
				if (MyFormBase.Jp())
				{
					g.DrawString("名称", 51f, (float)y);
					g.DrawString("残り", 118f, (float)y);
					g.DrawString("価格", 179f, (float)y);
				}
				else
				{
					g.DrawString("名称", 51f, (float)y);
					g.DrawString("残り", 138f, (float)y);
					g.DrawString("価格", 187f, (float)y);
				}
				x = 20;
				y = 90;
				// Walks every item, skips rows above scrollValue_, and stops after six visible
				// rows. For example, with scrollValue_ 3 the rows drawn are items 3 to 8.
				for (int index = 0; index < this.p_data.pumpkin_sellItem.Size(); index++)
				{
					int row = index - this.scrollValue_;
					if (row >= 0)
					{
						if (row >= 6)
						{
							break;
						}
						y2 = y + 16 * row;
						// Each item is an int pair: item[0] is the food index and item[1] is the
						// remaining stock.
						int[] item = (int[])this.p_data.pumpkin_sellItem.ElementAt(index);
						data.Food food = this.apdat_.food_[item[0]];
						g.DrawImage(this.apdat_.resCom_.img[111], (float)x, (float)y2, food.icon_ % 15 * 16, food.icon_ / 15 * 16, 16, 16);
						if ((int)this.select_ == index)
						{
							g.SetColor(SubForm.SC_WINDOW_SELECT);
							g.FillRect((float)(x + 16), (float)y2, 183f, 16f);
						}
						// As in the skill slots, the item index is ORed into 131072 so the handler
						// for touch id 11 can recover it.
						surface.GameView.AddTouch(g, 11, x + 16, y2, 183, 16, 131072 | index, kairo.unity.surface.TouchOption.Create(16).Margin(10, 10, 0, 0));
						g.SetColor(SubForm.SC_WINDOW_BLACK);
						if (MyFormBase.Jp())
						{
							g.DrawString(food.name_, (float)(x + 20), (float)(y2 + 2));
						}
						else
						{
							MyFormBase.PushFontSize(g, 10);
							g.DrawString(food.name_, (float)(x + 20), (float)(y2 + 2 + 1));
							MyFormBase.BackFontSize(g);
						}
						// Zero stock replaces the number with a red sold-out label.
						if (item[1] == 0)
						{
							g.SetColor(SubForm.SC_WINDOW_RED);
							if (MyFormBase.Jp())
							{
								g.DrawString("品切れ", (float)(x + 118 + 9), (float)(y2 + 2), 4);
							}
							else
							{
								MyFormBase.PushFontSize(g, 10);
								g.DrawString("品切れ", (float)(x + 118 + 9 - 4 + 12), (float)(y2 + 2 + 1), 2);
								MyFormBase.BackFontSize(g);
							}
						}
						else if (MyFormBase.Jp())
						{
							this.apdat_.DrawNumImage(g, 14, (long)item[1], x + 118 + 9, y2 + 4, 0, 4);
						}
						else
						{
							this.apdat_.DrawNumImage(g, 14, (long)item[1], x + 118 + 9 + 12, y2 + 4, 0, 4);
						}
						g.SetColor(SubForm.SC_WINDOW_BLACK);
						if (MyFormBase.Jp())
						{
							g.DrawString(MyFormBase.YEN("円", (long)food.price_), (float)(x + 188 + 9), (float)(y2 + 2), 4);
						}
						else
						{
							MyFormBase.PushFontSize(g, 10);
							g.DrawString(MyFormBase.YEN("円", (long)food.price_), (float)(x + 188 + 9), (float)(y2 + 2 + 1), 4);
							MyFormBase.BackFontSize(g);
						}
						// A marker is added for foods with state_ 0 and none held.
						if (food.state_ == 0 && food.haveNum_ == 0)
						{
							g.DrawImage(this.apdat_.resCom_.img[91], x - 3, y2 + 6);
						}
					}
				}
				// The scroll bar's maximum is the item count minus one, with six rows visible.
				this.apdat_.DrawVerticalScroll2(g, 225, 87, 4, 103, this.scrollValue_, this.p_data.pumpkin_sellItem.Size() - 1, 6);
				// Read unconditionally, so the list must be non-empty and select_ must be a valid
				// item index whenever this panel draws.
				int[] selected = (int[])this.p_data.pumpkin_sellItem.ElementAt((int)this.select_);
				data.Food selectedFood = this.apdat_.food_[selected[0]];
				y = 196;
				g.SetColor(SubForm.SC_WINDOW_BLACK);
				g.DrawString(MyFormBase.LT("<0>個所持しています", (long)selectedFood.haveNum_), 120f, (float)y, 2);
				this.DrawEnExplainNotes(g, null, selectedFood);
			}
			else if (this.type_ == TYPE_RECIPE_GET)
			{
				this.apdat_.DrawWindow(g, 222, 140, 0, "新規レシピ");
				this.apdat_.DrawBox(g, 12, 87, 228, 172);
				// New-recipe panel: lists the base menu and up to two foods, each marked by
				// whether the player has it.
				data.Recipe recipe = this.apdat_.recipe_[this.recipe_index];
				data.Menu newMenu = this.apdat_.menu_[recipe.new_menu_];
				data.Menu baseMenu = this.apdat_.menu_[recipe.menu_];
				data.Food foodA = null;
				data.Food foodB = null;
				// An ingredient index of -1 means that ingredient is absent. Its row is then
				// skipped by the loop below.
				if (recipe.foodA_ != -1)
				{
					foodA = this.apdat_.food_[recipe.foodA_];
				}
				if (recipe.foodB_ != -1)
				{
					foodB = this.apdat_.food_[recipe.foodB_];
				}
				int textOffset = 1;
				MyFormBase.PushFontSize(g, 10);
				y = 81;
				string text = MyFormBase.LT("<0>の作り方", newMenu.name_);
				// The width counts the 16-pixel icon plus a 2-pixel gap, and the block is centred
				// on x 120. For example, a 100-pixel text gives width 118, puts the icon at x 61
				// and the text at x 79.
				int titleWidth = 18 + font.StringWidth(text);
				g.DrawImage(this.apdat_.resCom_.img[112], (float)(120 - titleWidth / 2), (float)y, (int)(newMenu.icon_ % 15 * 16), (int)(newMenu.icon_ / 15 * 16), 16, 16);
				g.SetColor(SubForm.SC_WINDOW_BLACK);
				g.DrawString(text, (float)(120 - titleWidth / 2 + 16 + 2), (float)(y + 2 + textOffset));
				MyFormBase.BackFontSize(g);
				// The new-recipe marker sits at a fixed x in Japanese. Otherwise it is placed 26
				// pixels left of the centred title.
				if (recipe.new_)
				{
					if (MyFormBase.Jp())
					{
						g.DrawImage(this.apdat_.resCom_.img[91], 28f, y + 3);
					}
					else
					{
						g.DrawImage(this.apdat_.resCom_.img[91], 120 - titleWidth / 2 - 26, y + 3);
					}
				}
				x = 31;
				y = 109;
				for (int row = 0; row < 3; row++)
				{
					y2 = y + 25 * row;
					if (row == 1)
					{
						if (foodA == null)
						{
							continue;
						}
					}
					else if (row == 2 && foodB == null)
					{
						continue;
					}
					if (row != 0)
					{
						// Rows after the first get a connector sprite 10 pixels above the row.
						this.apdat_.DrawSeb(g, x + 4, y2 + 15 - 25, this.apdat_.resCom_.seb[6], this.apdat_.resCom_.img[13], 14);
					}
					bool owned = false;
					if (row == 0)
					{
						// The base menu counts as owned when its state_ is nonzero.
						if (baseMenu.state_ != 0)
						{
							owned = true;
						}
					}
					else if (row == 1)
					{
						// Held stock is topped up by one for each menu-development food slot
						// holding the same food. For example, with haveNum_ 0 and slot 0 set to
						// this food, haveCount becomes 1 and the row shows as owned.
						int haveCount = foodA.haveNum_;
						if (data.PlayerData.menuDev_selectFood[0] != null && data.PlayerData.menuDev_selectFood[0].id_ == foodA.id_)
						{
							haveCount++;
						}
						if (data.PlayerData.menuDev_selectFood[1] != null && data.PlayerData.menuDev_selectFood[1].id_ == foodA.id_)
						{
							haveCount++;
						}
						if (haveCount > 0)
						{
							owned = true;
						}
					}
					else if (row == 2)
					{
						int haveCount = foodB.haveNum_;
						if (data.PlayerData.menuDev_selectFood[0] != null && data.PlayerData.menuDev_selectFood[0].id_ == foodB.id_)
						{
							haveCount++;
						}
						if (data.PlayerData.menuDev_selectFood[1] != null && data.PlayerData.menuDev_selectFood[1].id_ == foodB.id_)
						{
							haveCount++;
						}
						if (haveCount > 0)
						{
							owned = true;
						}
					}
					if (row == 0)
					{
						g.DrawImage(this.apdat_.resCom_.img[112], (float)x, (float)y2, baseMenu.icon_ % 15 * 16, baseMenu.icon_ / 15 * 16, 16, 16);
					}
					else if (row == 1)
					{
						g.DrawImage(this.apdat_.resCom_.img[111], (float)x, (float)y2, foodA.icon_ % 15 * 16, foodA.icon_ / 15 * 16, 16, 16);
					}
					else if (row == 2)
					{
						g.DrawImage(this.apdat_.resCom_.img[111], (float)x, (float)y2, foodB.icon_ % 15 * 16, foodB.icon_ / 15 * 16, 16, 16);
					}
					if (owned)
					{
						g.SetColor(SubForm.SC_WINDOW_BLUE);
					}
					else
					{
						g.SetColor(SubForm.SC_WINDOW_GRAY);
					}
					if (row == 0)
					{
						g.DrawString(baseMenu.name_, (float)(x + 16 + 2), (float)(y2 + 2));
					}
					else if (row == 1)
					{
						g.DrawString(foodA.name_, (float)(x + 16 + 2), (float)(y2 + 2));
					}
					else if (row == 2)
					{
						g.DrawString(foodB.name_, (float)(x + 16 + 2), (float)(y2 + 2));
					}
					if (owned)
					{
						g.SetColor(SubForm.SC_WINDOW_BLUE);
						g.DrawString("もってる", (float)(x + 152), (float)(y2 + 2), 2);
					}
					else
					{
						g.SetColor(SubForm.SC_WINDOW_RED);
						g.DrawString("もってない", (float)(x + 152), (float)(y2 + 2), 2);
					}
				}
				y = 187;
				Draw_btmMsg(g, "了解", y - 2);
			}
			else
			{
				// Every type without a branch here is drawn by DrawInfoWindows.
				this.DrawInfoWindows(g);
			}
		}
	}
}
