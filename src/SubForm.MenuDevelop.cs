/*
 * Draws the dish-development dialogs and the menu picker for SubForm, choosing a layout from type_
 * and passing every other type on to DrawMenuStrengthenAndStudyWindows. Each dialog is split into pages by page_, highlights
 * the row given by select_, and registers its hit areas with GameView.AddTouch while drawing, so
 * the touch regions always match what was drawn in that frame. The selections come from
 * data.PlayerData fields (chosen clerk, menu, two foods, graph parameters, finished menu) and from
 * p_data. The finish dialog times its count-ups, grade slides and button enabling against frame_
 * and the anime_develFinish thresholds, so frame_ must advance between calls for the animation to
 * play.
 */
using kairo.unity.ui;
using kairo.unity.surface;
using kairo.unity;
using game;
using java.lang;
using java.util;
using form;
using surface;

namespace form
{
	public partial class SubForm : MyFormBase
	{
        /// <summary>
        /// Draws one frame of the current dialog. Nothing is returned; all output goes to g and to
        /// the touch list built by GameView.AddTouch.
        /// </summary>
        void DrawMenuDevelopWindows(Graphics g)
        {
			int i = 0;
			int x = 0;
			int y = 0;
			int rowY = 0;
			// lineY holds a y coordinate that several branches reuse, so it is declared here
			// rather than inside one of them.
			int lineY = 0;
			// The font is captured once, before any PushFontSize call, and is reused later only to
			// measure the comment text when the layout is not Japanese.
			Font font = g.GetFont((Font)null);
			// Development setup dialog. Page 0 is the selection table and page 1 is the
			// expected-result view; both share the bottom button drawn after the page branches.
			if(this.type_ == TYPE_MENU_DEVELOP)
			{
				this.apdat_.DrawWindow(g, 228, 200, 0, "新しい料理を開発");
				this.apdat_.DrawBox(g, 11, 40, 229, 200);
				// The page arrow's x offset, frame_ % 20 / 5, cycles through 0..3 every 20 frames.
				// The left arrow subtracts it and the right arrow adds it, so each arrow bobs
				// outward. Only the arrow leading to the other page is shown.
				if(this.page_ == 1)
				{
					surface.GameView.AddTouch(g, 1, 49 - this.frame_ % 20 / 5, 40, this.apdat_.resCom_.seb[28], 3, 16, null);
				}
				if(this.page_ == 0)
				{
					surface.GameView.AddTouch(g, 1, 188 + this.frame_ % 20 / 5, 40, this.apdat_.resCom_.seb[28], 0, 18, null);
				}
				x = 20;
				y = 56;
				// Rows 0..3 are clerk, menu, food 1 and food 2; row 4 is the total. capacity holds
				// the clerk's capacity and starTotal sums the stars of the menu and the foods.
				if(this.page_ == 0)
				{
					int capacity = 0;
					int starTotal = 0;
					string[] labels = new string[]
					{
						"担当",
						"ﾒﾆｭｰ",
						"食材",
						"食材",
						"合計"
					};
					for(int j = 0; j < 5; j++)
					{
						// Rows are 25 px apart, starting at y.
						rowY = y + 25 * j;
						// Only rows 0..3 get the header plate, an icon and a touch area. Row 4
						// draws its own header further down and gets no touch area here.
						if(j < 4)
						{
							g.DrawImage(this.apdat_.resCom_.img[110], x, rowY);
							g.SetColor(SC_WINDOW_WHITE);
							// Japanese labels are drawn at the default size. Other languages drop
							// to size 10 and move down 1 px; the push is paired with BackFontSize
							// so later text keeps the previous size.
							if(MyFormBase.Jp())
							{
								g.DrawString(labels[j], x + 4, rowY + 9);
							}
							else
							{
								int dy = 1;
								MyFormBase.PushFontSize(g, 10);
								g.DrawString(labels[j], x + 4, rowY + 9 + dy);
								MyFormBase.BackFontSize(g);
							}
							if(j == 0)
							{
								if(data.PlayerData.menuDev_selectClerk.id_ != -1)
								{
									// The clerk sprite is clipped to a 22x20 box beside the label.
									// PopClip must follow every ClipRect, otherwise later drawing
									// stays clipped.
									g.ClipRect(x + 33, y + 3, 22f, 20f, true);
									game.HumanManager.Draw_clerk(g, tempDisp_human, x + 44, y + 32, data.PlayerData.menuDev_selectClerk.id_, 0, 1, 2, false, data.PlayerData.menuDev_selectClerk.job_);
									g.PopClip();
								}
							}
							else if(j == 1)
							{
								// Icon sheets hold 15 cells per row, each 16 px square. For
								// example, icon 37 comes from x = 37 % 15 * 16 = 112 and y = 37 /
								// 15 * 16 = 32.
								g.DrawImage(this.apdat_.resCom_.img[112], x + 36, rowY + 5, data.PlayerData.menuDev_selectMenu.icon_ % 15 * 16, data.PlayerData.menuDev_selectMenu.icon_ / 15 * 16, 16, 16);
							}
							else if(j == 2 || j == 3)
							{
								data.Food food = null;
								// The food slot index is j - 2, so rows 2 and 3 map to
								// menuDev_selectFood[0] and [1]. An empty slot draws the sheet's
								// first cell (0,0).
								if(data.PlayerData.menuDev_selectFood[j - 2] != null)
								{
									food = data.PlayerData.menuDev_selectFood[j - 2];
								}
								if(food != null)
								{
									g.DrawImage(this.apdat_.resCom_.img[111], x + 36, rowY + 5, food.icon_ % 15 * 16, food.icon_ / 15 * 16, 16, 16);
								}
								else
								{
									g.DrawImage(this.apdat_.resCom_.img[111], x + 36, rowY + 5, 0, 0, 16, 16);
								}
							}
							if(j == this.select_)
							{
								g.SetColor(SC_WINDOW_SELECT);
								g.FillRect(x + 58, rowY + 5, 102f, 17f);
							}
							int marginW = 110;
							// The hit area is 110 px wider than the 102 px highlight, 55 px on
							// each side, and is further adjusted by DLGSEL_TRECT[0]. The row index
							// j is OR-ed into 131072, so each row reports its own index.
							GameView.AddTouch(g, 27, x + 58 + DLGSEL_TRECT[0][0] - marginW / 2, rowY + 5 + DLGSEL_TRECT[0][1], 102 + DLGSEL_TRECT[0][2] + marginW, 17 + DLGSEL_TRECT[0][3], 131072 | j, null);
						}
						// drawStars decides whether the row gets star icons. It is cleared for the
						// clerk row, whose capacity is drawn as a number instead, and for empty
						// food slots.
						bool drawStars = true;
						int stars = 0;
						int nameDy = 1;
						MyFormBase.PushFontSize(g, 10);
						g.SetColor(SC_WINDOW_BLACK);
						if(j == 0)
						{
							if(data.PlayerData.menuDev_selectClerk != null)
							{
								data.ClerkData clerkData = data.PlayerData.menuDev_selectClerk;
								g.DrawString(clerkData.name_, x + 60, rowY + 7 + nameDy);
								// The clerk's disp_v[3] becomes capacity, which the total
								// row compares against.
								stars = clerkData.disp_v[3];
								this.apdat_.DrawNumImage(g, 3, stars, 200, 63, 0, 2);
								capacity = stars;
								drawStars = false;
							}
						}
						else if(j == 1)
						{
							if(data.PlayerData.menuDev_selectMenu != null)
							{
								data.Menu menu = data.PlayerData.menuDev_selectMenu;
								g.DrawString(menu.name_, x + 60, rowY + 7 + nameDy);
								stars = menu.rank_;
								// The menu rank and each food's star_ value are added into starTotal,
								// the star total that the chosen cook must be able to handle.
								starTotal += stars;
								if(menu.new_)
								{
									g.DrawImage(this.apdat_.resCom_.img[91], x + 32, rowY + 15);
								}
							}
						}
						else if(j == 2)
						{
							if(data.PlayerData.menuDev_selectFood[0] != null)
							{
								data.Food food2 = data.PlayerData.menuDev_selectFood[0];
								g.DrawString(food2.name_, x + 60, rowY + 7 + nameDy);
								stars = food2.star_;
								starTotal += stars;
								if(food2.new_)
								{
									g.DrawImage(this.apdat_.resCom_.img[91], x + 32, rowY + 15);
								}
							}
							else
							{
								g.SetColor(SC_WINDOW_BLUE);
								g.DrawString("設定なし", x + 60, rowY + 7 + nameDy);
								drawStars = false;
							}
						}
						else if(j == 3)
						{
							if(data.PlayerData.menuDev_selectFood[1] != null)
							{
								data.Food food3 = data.PlayerData.menuDev_selectFood[1];
								g.DrawString(food3.name_, x + 60, rowY + 7 + nameDy);
								stars = food3.star_;
								starTotal += stars;
								if(food3.new_)
								{
									g.DrawImage(this.apdat_.resCom_.img[91], x + 32, rowY + 15);
								}
							}
							else
							{
								g.SetColor(SC_WINDOW_BLUE);
								g.DrawString("設定なし", x + 60, rowY + 7 + nameDy);
								drawStars = false;
							}
						}
						MyFormBase.BackFontSize(g);
						// Total row. It shows starTotal/capacity and judges the dish: when the stars fit
						// the capacity it shows 調理可能 in blue, otherwise 調理不可 in red. For example,
						// with capacity 10, menu rank 4 and foods 3 and 2, the total is 9 <= 10,
						// so the dish can be cooked; with foods 4 and 3 the total is 11 and it
						// cannot.
						if(j == 4)
						{
							g.DrawImage(this.apdat_.resCom_.img[110], x, rowY, 0, 0, 32, 26);
							g.SetColor(SC_WINDOW_WHITE);
							if(MyFormBase.Jp())
							{
								g.DrawString(labels[j], x + 4, rowY + 9);
							}
							else
							{
								MyFormBase.PushFontSize(g, 10);
								g.DrawString(labels[j], x + 4, rowY + 9 + 1);
								MyFormBase.BackFontSize(g);
							}
							g.SetColor(Graphics.GetColorOfRGB(242, 204, 198));
							g.DrawRect(x + 31, rowY, 169f, 25f);
							g.SetColor(Graphics.GetColorOfRGB(255, 244, 229));
							g.FillRect(x + 31 + 1, rowY + 1, 168f, 24f);
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString(starTotal + "/" + capacity, x + 196, rowY + 8, 4);
							Draw_star(g, x + 150, rowY + 7, 1, 0);
							if(starTotal <= capacity)
							{
								g.SetColor(SC_WINDOW_BLUE);
								g.DrawString("調理可能", x + 70, rowY + 8);
								// Both outcomes break out of the loop. Row 4 is already the last
								// row, so the break only skips the star and cursor code in the
								// else branch.
								break;
							}
							g.SetColor(SC_WINDOW_RED);
							g.DrawString("調理不可", x + 70, rowY + 8);
							break;
						}
						else
						{
							// Stars are drawn only for rows that kept drawStars and have a non-zero
							// count. A null menu leaves stars at 0 and so draws none.
							if(drawStars && stars != 0)
							{
								Draw_star(g, x + 163, rowY + 7, stars, 6);
							}
							if(j == this.select_)
							{
								this.apdat_.resCom_.seb[30].Draw(g, x + 163 - 9, rowY + 13, this.apdat_.resCom_.img, -1);
							}
						}
					}
					// A one-line comment bar from p_data.GetMDevCommentUeito is drawn below the
					// table.
					y = 186;
					string text = this.p_data.GetMDevCommentUeito();
					g.SetColor(Graphics.GetColorOfRGB(217, 214, 207));
					g.DrawRect(20f, y, 200f, 21f);
					g.DrawImage(this.apdat_.resCom_.img[200], 21f, y, 16, 0, 16, 21);
					g.SetColor(SC_WINDOW_BLACK);
					if(MyFormBase.Jp())
					{
						g.DrawString2(text, 42f, y + 4, -1);
					}
					else
					{
						// For non-Japanese text the font shrinks from 12 until the measured width
						// is at most 174 px or the size reaches 6. fontDy = (12 - size) / 2 moves
						// the text down to keep it centred. For example, widths of 200, 183 and
						// 167 at sizes 12, 11 and 10 stop at size 10 with an offset of 1.
						string text2 = text;
						int fontSize = 12;
						int fontDy = (12 - fontSize) / 2;
						while(true)
						{
							MyFormBase.PushFontSize(g, fontSize);
							int textW = font.StringWidth(text2);
							// When the text contains a <co= tag, the width of one whole tag pair
							// is subtracted so that the tag characters do not count toward the 174
							// px limit.
							if(text2.IndexOf("<co=") != -1)
							{
								textW -= font.StringWidth("<co=0064FF></co>");
							}
							MyFormBase.BackFontSize(g);
							if(textW <= 174)
							{
								break;
							}
							fontSize--;
							fontDy = (12 - fontSize) / 2;
							// The loop stops at size 6 even if the text is still too wide, so the
							// drawn text may exceed the bar.
							if(fontSize <= 6)
							{
								break;
							}
						}
						MyFormBase.PushFontSize(g, fontSize);
						g.DrawString2(text2, 42f, y + 4 + fontDy, -1);
						MyFormBase.BackFontSize(g);
					}
				}
				else if(this.page_ == 1)
				{
					this.apdat_.DrawBox(g, 14, 60, 134, 175);
					int num12 = -2;
					int num13 = 0;
					// Page 1 draws the element graph from mdev_graphParam1 and mdev_graphParam2,
					// animated by frame_, in the left box.
					this.DrawGraph_menuElement(g, num12, num13, data.PlayerData.mdev_graphParam1, data.PlayerData.mdev_graphParam2, this.frame_);
					this.apdat_.DrawBox(g, 136, 60, 227, 175);
					int listX = 144;
					int listY = 75;
					// The right box lists the 8 expected parameter values from
					// p_data.mdev_expect.v_param_, 14 px apart.
					int[] v_param_ = this.p_data.mdev_expect.v_param_;
					for(int k = 0; k < 8; k++)
					{
						rowY = listY + 14 * k;
						this.apdat_.DrawSeb(g, listX - 2, rowY, this.apdat_.resCom_.seb[57], this.apdat_.resCom_.img[82], k);
						g.SetColor(SC_WINDOW_BLACK);
						int numColor;
						// The digit style depends on how the two graph parameter arrays compare at
						// index k: 6 when param2 is larger, 14 when they are equal and 12 when it
						// is smaller. Both arrays must therefore hold at least 8 entries.
						if((int)data.PlayerData.mdev_graphParam2[k] > (int)data.PlayerData.mdev_graphParam1[k])
						{
							numColor = 6;
						}
						else if((int)data.PlayerData.mdev_graphParam2[k] == (int)data.PlayerData.mdev_graphParam1[k])
						{
							numColor = 14;
						}
						else
						{
							numColor = 12;
						}
						this.apdat_.DrawNumImage(g, numColor, v_param_[k], listX + 77, rowY + 1, 0, 4);
						g.SetColor(Graphics.GetColorOfRGB(225, 222, 255));
						g.DrawRect(listX - 6, rowY - 1, 85f, 13f);
					}
					this.apdat_.DrawBox(g, 14, 176, 227, 198);
					int chefX = 22;
					lineY = 190;
					// The chef strip shows the clipped clerk sprite when a clerk id is set,
					// followed by p_data.shef_comment passed through LT.
					if(data.PlayerData.menuDev_selectClerk.id_ != -1)
					{
						g.ClipRect(chefX - 2, lineY - 2, 22f, 20f, true);
						game.HumanManager.Draw_clerk(g, tempDisp_human, chefX + 7, lineY + 28, data.PlayerData.menuDev_selectClerk.id_, 0, 1, 2, false, data.PlayerData.menuDev_selectClerk.job_);
						g.PopClip();
					}
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(MyFormBase.LT(this.p_data.shef_comment), chefX + 21, lineY + 3);
					g.SetColor(SC_WINDOW_BLACK);
					chefX = 222;
					lineY = 57;
					g.DrawString("完成予想", 23f, lineY, -1);
				}
				// Bottom button, 102 px wide and centred on x = 120. It is highlighted on page 1,
				// or on page 0 when select_ reaches 4, the total row's index.
				int buttonW = 102;
				lineY = 216;
				if(this.select_ == 4 || this.page_ == 1)
				{
					g.SetColor(SC_WINDOW_SELECT);
					g.FillRect(120 - buttonW / 2, lineY - 2, buttonW, 17f);
				}
				g.SetColor(SC_WINDOW_BLACK);
				if(this.page_ == 1)
				{
					g.DrawString("左画面へ", 120f, 216f, 2);
					// On page 1 the button is the only row touch and reports 131072, the same
					// value as row 0.
					GameView.AddTouch(g, 2, 120 - buttonW / 2, lineY - 2, buttonW, 16, 131072, null);
				}
				else
				{
					g.DrawString("メニュー作り開始", 120f, lineY, 2);
					// On page 0 it reports 131076, which is 131072 | 4. This gives the button
					// index 4, matching the total row, which registers no touch of its own in the
					// loop.
					GameView.AddTouch(g, 2, 120 - buttonW / 2, lineY - 2, buttonW, 16, 131076, null);
				}
				if(this.page_ == 1 || this.select_ == 4)
				{
					this.apdat_.resCom_.seb[30].Draw(g, 177f, lineY + 6, this.apdat_.resCom_.img, -1);
				}
			}
			else if(this.type_ == TYPE_MENU_DEVELOP_FINISH)
			{
				// Finish dialog. Two clerks flank the heading. Page 0 shows the animated result
				// summary and page 1 shows the final parameters.
				this.apdat_.DrawWindow(g, 222, 170, 0, "完成");
				if(this.page_ == 0)
				{
					this.apdat_.DrawBox(g, 15, 70, 224, 187);
				}
				y = 67;
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString("メニューの研究完了", 120f, y, 2);
				// The two clerks are the entries of p_data.clerks at subWin_topClerkId and the
				// next index. Each entry is unboxed to an int that indexes clerkData_, so the list
				// must hold at least subWin_topClerkId + 2 entries.
				data.ClerkData clerkData2 = this.apdat_.clerkData_[((JInteger)((Vector<object>)this.p_data.clerks).ElementAt(this.p_data.subWin_topClerkId)).IntValue()];
				data.ClerkData clerkData3 = this.apdat_.clerkData_[((JInteger)((Vector<object>)this.p_data.clerks).ElementAt(this.p_data.subWin_topClerkId + 1)).IntValue()];
				// The clip is a full-width strip 18 px tall around the heading, so only that band
				// of the two sprites shows.
				g.ClipRect(0f, y - 3, 240f, 18f, true);
				game.HumanManager.Draw_clerk(g, tempDisp_human, 42, y + 26, clerkData2.id_, 13, 1, clerkData2.jobInfo_, false, clerkData2.job_);
				game.HumanManager.Draw_clerk(g, tempDisp_human, 198, y + 26, clerkData3.id_, 13, 2, clerkData3.jobInfo_, false, clerkData3.job_);
				g.PopClip();
				if(this.page_ == 0)
				{
					data.Menu menuDev_selectMenu = data.PlayerData.menuDev_selectMenu;
					x = 30;
					y = 86;
					g.DrawImage(this.apdat_.resCom_.img[112], x + 70, y + 1, menuDev_selectMenu.icon_ % 15 * 16, menuDev_selectMenu.icon_ / 15 * 16, 16, 16);
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(menuDev_selectMenu.name_, 120f, 106f, 2);
					Draw_star(g, 118, 89, menuDev_selectMenu.rank_, 6);
					// The touch to the next page is registered only once frame_ reaches the
					// second-to-last threshold in anime_develFinish. The 了解 button and the
					// blinking sprites below use the same point.
					if(this.frame_ >= this.anime_develFinish[this.anime_develFinish.Length - 2])
					{
						GameView.AddTouch(g, 32, 223, 131, this.apdat_.resCom_.seb[28], 0, 851969, TouchOption.Create().Margin(30, 50, 30, 30));
					}
					// Three table rows, 19 px apart, are labelled 販売価格, 味 and 魅力. Each has a
					// tinted label cell on the left and a tinted cell on the right after the
					// divider at x + 129.
					for(int l = 0; l < 3; l++)
					{
						i = 31;
						int cellY = 121 + l * 19;
						g.SetColor(Graphics.GetColorOfRGB(233, 233, 232));
						g.DrawRect(i, cellY, 177f, 16f);
						g.SetColor(Graphics.GetColorOfRGB(191, 239, 243));
						g.FillRect(i + 1, cellY + 1, 56f, 15f);
						g.SetColor(Graphics.GetColorOfRGB(233, 233, 232));
						g.DrawLine(i + 1 + 56, cellY, i + 1 + 56, cellY + 15, 1f);
						g.SetColor(Graphics.GetColorOfRGB(233, 233, 232));
						g.DrawLine(i + 1 + 128, cellY, i + 1 + 128, cellY + 15, 1f);
						g.SetColor(Graphics.GetColorOfRGB(238, 172, 67));
						g.FillRect(i + 1 + 128 + 1, cellY + 1, 47f, 15f);
						g.SetColor(SC_WINDOW_BLUE);
						int dy = 0;
						MyFormBase.PushFontSize(g, 10);
						if(l == 0)
						{
							g.DrawString("販売価格", i + 30, cellY + 3 + dy, 2);
						}
						else if(l == 1)
						{
							g.DrawString("味", i + 30, cellY + 3 + dy, 2);
						}
						else if(l == 2)
						{
							g.DrawString("魅力", i + 30, cellY + 3 + dy, 2);
						}
						MyFormBase.BackFontSize(g);
					}
					// Before the final threshold the two side sprites show frame 0 and frame 1.
					// After it they alternate between frames 4 and 3.
					if(this.frame_ < this.anime_develFinish[this.anime_develFinish.Length - 2])
					{
						this.apdat_.DrawSeb(g, x + 183, y + 110, this.apdat_.resCom_.seb[33], this.apdat_.resCom_.img[200], 0);
						this.apdat_.DrawSeb(g, x - 2, y + 110, this.apdat_.resCom_.seb[62], this.apdat_.resCom_.img[199], 1);
					}
					else
					{
						int blink = 0;
						// frame_ % 6 * 2 < 6 holds for frame_ % 6 in 0..2. For example, frame 7
						// gives 2 < 6, so blink is 1 and frame 4 is shown, while frame 10 gives 8,
						// so frame 3 is shown; the image switches every 3 frames.
						if(this.frame_ % 6 * 2 < 6)
						{
							blink = 1;
						}
						this.apdat_.DrawSeb(g, x + 183, y + 110, this.apdat_.resCom_.seb[33], this.apdat_.resCom_.img[200], blink + 3);
						this.apdat_.DrawSeb(g, x - 2, y + 110, this.apdat_.resCom_.seb[62], this.apdat_.resCom_.img[199], blink + 3);
					}
					i = x + 155;
					int num22 = y + 38;
					// The grade icons appear only from anime_develFinish[5]. Between [5] and [6]
					// they slide, and from [6] on they sit at a fixed 12 px offset.
					if(this.frame_ >= this.anime_develFinish[5])
					{
						if(this.frame_ < this.anime_develFinish[6])
						{
							// RateConvert is given frame_, the window from [5] to [6] - 15, and
							// the offsets 24 and 12. Each icon is drawn inside its own 20x12 clip,
							// so it shows only where it overlaps that window.
							int slideY = game.GameUtil.RateConvert(this.frame_, this.anime_develFinish[5], this.anime_develFinish[6] - 15, 24, 12, true);
							g.ClipRect((float)(i - 10), (float)num22, 20f, 12f, true);
							// The price grade comes from develFinsh_menu's price, while the taste
							// and charm grades come from p_data.study_pt_taste and study_pt_charm.
							int index = data.Menu.GetPriceGrade(data.PlayerData.develFinsh_menu.GetMenuPrice());
							this.apdat_.DrawSeb(g, i, num22 + slideY, this.apdat_.resCom_.seb[43], this.apdat_.resCom_.img[55], index);
							g.PopClip();
							g.ClipRect((float)(i - 10), (float)(num22 + 19), 20f, 12f, true);
							index = data.Menu.GetMenuPGrade(this.p_data.study_pt_taste);
							this.apdat_.DrawSeb(g, i, num22 + 19 + slideY, this.apdat_.resCom_.seb[43], this.apdat_.resCom_.img[55], index);
							g.PopClip();
							g.ClipRect(i - 10, num22 + 38, 20f, 12f, true);
							index = data.Menu.GetMenuPGrade(this.p_data.study_pt_charm);
							this.apdat_.DrawSeb(g, i, num22 + 38 + slideY, this.apdat_.resCom_.seb[43], this.apdat_.resCom_.img[55], index);
							g.PopClip();
						}
						else
						{
							int index2 = data.Menu.GetPriceGrade(data.PlayerData.develFinsh_menu.GetMenuPrice());
							this.apdat_.DrawSeb(g, i, num22 + 12, this.apdat_.resCom_.seb[43], this.apdat_.resCom_.img[55], index2);
							index2 = data.Menu.GetMenuPGrade(this.p_data.study_pt_taste);
							this.apdat_.DrawSeb(g, i, num22 + 12 + 19, this.apdat_.resCom_.seb[43], this.apdat_.resCom_.img[55], index2);
							index2 = data.Menu.GetMenuPGrade(this.p_data.study_pt_charm);
							this.apdat_.DrawSeb(g, i, num22 + 12 + 38, this.apdat_.resCom_.seb[43], this.apdat_.resCom_.img[55], index2);
						}
					}
					i = x + 120;
					num22 = y + 57 + 1;
					// Taste and charm are shown divided by 1000. Before [2] they show the menu's
					// old values; from [2] they roll toward the study results over the window
					// ending at [3] - 10; from [3] they show the results.
					if(this.frame_ < this.anime_develFinish[2])
					{
						this.apdat_.DrawNumImage(g, 6, (long)(menuDev_selectMenu.menu_taste_ / 1000), i, num22, 0, 4);
						this.apdat_.DrawNumImage(g, 6, (long)(menuDev_selectMenu.menu_charm_ / 1000), i, num22 + 19, 0, 4);
					}
					else if(this.frame_ < this.anime_develFinish[3])
					{
						int taste = game.GameUtil.RateConvert(this.frame_, this.anime_develFinish[2], this.anime_develFinish[3] - 10, menuDev_selectMenu.menu_taste_ / 1000, (int)this.p_data.study_pt_taste / 1000, true);
						int charm = game.GameUtil.RateConvert(this.frame_, this.anime_develFinish[2], this.anime_develFinish[3] - 10, menuDev_selectMenu.menu_charm_ / 1000, (int)this.p_data.study_pt_charm / 1000, true);
						this.apdat_.DrawNumImage(g, 6, taste, i, num22, 0, 4);
						this.apdat_.DrawNumImage(g, 6, charm, i, num22 + 19, 0, 4);
					}
					else
					{
						this.apdat_.DrawNumImage(g, 6, (long)((int)this.p_data.study_pt_taste / 1000), i, num22, 0, 4);
						this.apdat_.DrawNumImage(g, 6, (long)((int)this.p_data.study_pt_charm / 1000), i, num22 + 19, 0, 4);
					}
					i = x + 121;
					num22 = y + 38 + 1;
					// The price follows the same three phases, from the old menu price to
					// develFinsh_menu's price. The Japanese layout uses comma digits and adds a
					// sprite from seb[6]; other layouts use DrawMoney_en.
					if(MyFormBase.Jp())
					{
						if(this.frame_ < this.anime_develFinish[2])
						{
							this.apdat_.DrawNumImageComma(g, 6, menuDev_selectMenu.GetMenuPrice(), i - 9, num22, 0, 1, 4);
						}
						else if(this.frame_ < this.anime_develFinish[3])
						{
							int price = game.GameUtil.RateConvert(this.frame_, this.anime_develFinish[2], this.anime_develFinish[3] - 10, menuDev_selectMenu.GetMenuPrice(), data.PlayerData.develFinsh_menu.GetMenuPrice(), true);
							this.apdat_.DrawNumImageComma(g, 6, price, i - 9, num22, 0, 1, 4);
						}
						else
						{
							this.apdat_.DrawNumImageComma(g, 6, data.PlayerData.develFinsh_menu.GetMenuPrice(), i - 9, num22, 0, 1, 4);
						}
						this.apdat_.DrawSeb(g, i - 9, num22, this.apdat_.resCom_.seb[6], this.apdat_.resCom_.img[13], 12);
					}
					else
					{
						if(this.frame_ < this.anime_develFinish[2])
						{
							this.apdat_.DrawMoney_en(g, 6, (long)menuDev_selectMenu.GetMenuPrice(), i - 1, num22, 0, 0, 4);
						}
						else if(this.frame_ < this.anime_develFinish[3])
						{
							int price = game.GameUtil.RateConvert(this.frame_, this.anime_develFinish[2], this.anime_develFinish[3] - 10, menuDev_selectMenu.GetMenuPrice(), data.PlayerData.develFinsh_menu.GetMenuPrice(), true);
							this.apdat_.DrawMoney_en(g, 6, price, i - 1, num22, 0, 0, 4);
						}
						else
						{
							this.apdat_.DrawMoney_en(g, 6, (long)data.PlayerData.develFinsh_menu.GetMenuPrice(), i - 1, num22, 0, 0, 4);
						}
					}
				}
				else if(this.page_ == 1)
				{
					this.apdat_.DrawBox(g, 14, 71, 134, 186);
					int num28 = -2;
					int num29 = 11;
					// Page 1 animates the graph with frame2_ instead of frame_, so its animation
					// runs on its own counter.
					this.DrawGraph_menuElement(g, num28, num29, data.PlayerData.mdev_graphParam1, data.PlayerData.mdev_graphParam2, this.frame2_);
					// The back arrow reports 851968, and page 0's forward arrow reports 851969,
					// one higher.
					GameView.AddTouch(g, 32, 19, 129, this.apdat_.resCom_.seb[28], 3, 851968, TouchOption.Create().Margin(50, 30, 30, 30));
					this.apdat_.DrawBox(g, 136, 71, 227, 186);
					int listX = 144;
					int listY = 86;
					// The values come from the finished menu, develFinsh_menu.v_param_, and use
					// the same colour rule as the expected values on the setup page.
					int[] v_param_ = data.PlayerData.develFinsh_menu.v_param_;
					for(int m = 0; m < 8; m++)
					{
						rowY = listY + 14 * m;
						this.apdat_.DrawSeb(g, listX - 2, rowY, this.apdat_.resCom_.seb[57], this.apdat_.resCom_.img[82], m);
						g.SetColor(SC_WINDOW_BLACK);
						int numColor;
						if((int)data.PlayerData.mdev_graphParam2[m] > (int)data.PlayerData.mdev_graphParam1[m])
						{
							numColor = 6;
						}
						else if((int)data.PlayerData.mdev_graphParam2[m] == (int)data.PlayerData.mdev_graphParam1[m])
						{
							numColor = 14;
						}
						else
						{
							numColor = 12;
						}
						this.apdat_.DrawNumImage(g, numColor, v_param_[m], listX + 77, rowY + 1, 0, 4);
						g.SetColor(Graphics.GetColorOfRGB(225, 222, 255));
						g.DrawRect(listX - 6, rowY - 1, 85f, 13f);
					}
				}
				y = 202;
				// The 了解 button is drawn on both pages but is enabled only after the
				// second-to-last animation threshold.
				bool isTouch = false;
				if(this.frame_ >= this.anime_develFinish[this.anime_develFinish.Length - 2])
				{
					isTouch = true;
				}
				Draw_btmMsg(g, "了解", y - 2, isTouch, isTouch);
				this.apdat_.DrawEffectSubWin(g);
			}
			else if(this.type_ == TYPE_MDEV_MENU_SELECT || this.type_ == TYPE_MENU_SELECT || this.type_ == TYPE_MENUPROVIDE)
			{
				// The condition repeats the branch test, so addH is always 4 here. This makes the
				// window 189 px tall and moves the boxes up by 2 px.
				int addH = 0;
				if(this.type_ == TYPE_MDEV_MENU_SELECT || this.type_ == TYPE_MENU_SELECT || this.type_ == TYPE_MENUPROVIDE)
				{
					addH = 4;
				}
				if(this.type_ == TYPE_MDEV_MENU_SELECT)
				{
					// In the development picker the title counts pages over every category in
					// subwin_disp. The other two types count only non-empty categories and use
					// page2_ as the page number.
					this.apdat_.DrawWindow(g, 217, 185 + addH, 0, MyFormBase.LT("メニュー <0>/<1>", this.page_ + 1 + "\t" + data.Menu.subwin_disp.Length));
				}
				else if(this.type_ == TYPE_MENU_SELECT || this.type_ == TYPE_MENUPROVIDE)
				{
					int pageCount = 0;
					for(int n = 0; n < data.Menu.subwin_disp.Length; n++)
					{
						if(((Vector<object>)data.Menu.subwin_disp[n]).Size() > 0)
						{
							pageCount++;
						}
					}
					this.apdat_.DrawWindow(g, 217, 185 + addH, 0, MyFormBase.LT("メニュー <0>/<1>", this.page2_ + 1 + "\t" + pageCount));
				}
				// The arrows are centred vertically on the window: 8 + (240 - 189) / 2 + 12 = 45.
				GameView.AddTouch(g, 1, 49 - this.frame_ % 20 / 5, 8 + (240 - (185 + addH)) / 2 + 12, this.apdat_.resCom_.seb[28], 3, 16, null);
				GameView.AddTouch(g, 1, 188 + this.frame_ % 20 / 5, 8 + (240 - (185 + addH)) / 2 + 12, this.apdat_.resCom_.seb[28], 0, 18, null);
				this.apdat_.DrawBox(g, 20, 62 - addH / 2, 221, 62 - addH / 2 + 106);
				this.apdat_.DrawBox(g, 20, 170 - addH / 2, 221, 170 - addH / 2 + 41);
				lineY = 60 - addH / 2;
				g.SetColor(SC_WINDOW_BLACK);
				// The lists, the category title and the item count are all indexed by page_ in all
				// three types, even though the title counter of the other two types uses page2_.
				g.DrawString(data.Menu.CATEGORY_M_NAME[(int)data.Menu.subwin_categoryId[this.page_]], 30f, lineY, 1);
				g.SetColor(Graphics.GetColorOfRGB(203, 172, 127));
				g.DrawString(MyFormBase.LT("全 <0>種", (long)((Vector<object>)data.Menu.subwin_disp[this.page_]).Size()), 167f, lineY, -1);
				x = 30;
				lineY = 78 - addH / 2;
				int itemIndex = 0;
				// Scrolling window over the category list. Each item's visible row is its index
				// minus scrollValue_; rows below 0 are skipped and the loop stops at row 6. For
				// example, with scrollValue_ 3 and 10 items, items 3..8 fill rows 0..5.
				while(itemIndex < ((Vector<object>)data.Menu.subwin_disp[this.page_]).Size())
				{
					int row = itemIndex - this.scrollValue_;
					if(row < 0)
					{
						itemIndex++;
					}
					else
					{
						if(row >= 6)
						{
							break;
						}
						data.Menu menu2 = (data.Menu)((Vector<object>)data.Menu.subwin_disp[this.page_]).ElementAt(itemIndex);
						rowY = lineY + 16 * row;
						g.DrawImage(this.apdat_.resCom_.img[112], x, rowY, menu2.icon_ % 15 * 16, menu2.icon_ / 15 * 16, 16, 16);
						if(itemIndex == this.select_)
						{
							g.SetColor(SC_WINDOW_SELECT);
							g.FillRect(x + 19, rowY + 1, 163f, 16f);
						}
						if(this.type_ == TYPE_MDEV_MENU_SELECT || this.type_ == TYPE_MENU_SELECT || this.type_ == TYPE_MENUPROVIDE)
						{
							// The touch value carries the list index itemIndex, not the visible row,
							// so select_ is always a list index. This test always holds in this
							// branch.
							GameView.AddTouch(g, 11, x + 19, rowY + 1, 163, 16, 131072 | itemIndex, TouchOption.Create(16).Margin(29, 29, 0, 0));
						}
						else
						{
							GameView.AddTouch(g, 11, x + 19 - 15, rowY + 1, 212, 16, 131072 | itemIndex, null);
						}
						g.SetColor(SC_WINDOW_BLACK);
						if(MyFormBase.Jp())
						{
							g.DrawString(menu2.name_, x + 23, rowY + 3);
						}
						else
						{
							MyFormBase.PushFontSize(g, 10);
							g.DrawString(menu2.name_, x + 23, rowY + 3 + 1);
							MyFormBase.BackFontSize(g);
						}
						Draw_star(g, x + 109, rowY + 3, menu2.rank_, 6);
						// The right column shows the development count for the development picker,
						// with 初挑戦 when it is 0, and the held count haveNum_ for the other two
						// types.
						if(this.type_ == TYPE_MDEV_MENU_SELECT)
						{
							if(menu2.devel_num_ == 0)
							{
								if(MyFormBase.Jp())
								{
									g.DrawString("初挑戦", x + 178, rowY + 3, 4);
								}
								else
								{
									MyFormBase.PushFontSize(g, 10);
									g.DrawString("初挑戦", x + 178, rowY + 3 + 1, 4);
									MyFormBase.BackFontSize(g);
								}
							}
							else if(MyFormBase.Jp())
							{
								g.DrawString(MyFormBase.LT("<0>回", menu2.devel_num_), x + 178, rowY + 3, 4);
							}
							else
							{
								MyFormBase.PushFontSize(g, 10);
								g.DrawString(MyFormBase.LT("<0>回", menu2.devel_num_), x + 178, rowY + 3 + 1, 4);
								MyFormBase.BackFontSize(g);
							}
						}
						else if(this.type_ == TYPE_MENU_SELECT || this.type_ == TYPE_MENUPROVIDE)
						{
							g.DrawString(MyFormBase.LT("<0>個", menu2.haveNum_), x + 178, rowY + 3, 4);
						}
						if(menu2.new_)
						{
							g.DrawImage(this.apdat_.resCom_.img[91], x - 4, rowY + 8);
						}
						itemIndex++;
					}
				}
				x = 30;
				lineY = 78 - addH / 2;
				// The scroll bar is given scrollValue_, the last index (size - 1) and 6 visible
				// rows.
				this.apdat_.DrawVerticalScroll2(g, x + 192, lineY - 3, 4, 105, this.scrollValue_, ((Vector<object>)data.Menu.subwin_disp[this.page_]).Size() - 1, 6);
				int priceDx = 7;
				int labelDx = 4;
				int gradeDx = 4;
				// The footer describes the item at select_, so select_ must be a valid index into
				// the current category's list.
				data.Menu menu3 = (data.Menu)((Vector<object>)data.Menu.subwin_disp[this.page_]).ElementAt(this.select_);
				x = 29;
				lineY = 187 - addH / 2;
				g.SetColor(SC_WINDOW_BLUE);
				if(MyFormBase.Jp())
				{
					g.DrawString("価格", x, lineY, -1);
					g.DrawString("仕入/月", x, lineY + 18, -1);
					g.DrawString("味", x + 136, lineY, 2);
					g.DrawString("魅力", x + 136, lineY + 18, 2);
				}
				else
				{
					// Outside Japanese the labels shrink and drop 1 px, and priceDx, labelDx and gradeDx
					// shift the values right to fit.
					int dy = 1;
					MyFormBase.PushFontSize(g, 9);
					g.DrawString("仕入/月", x, lineY + 18 + dy, -1);
					MyFormBase.BackFontSize(g);
					MyFormBase.PushFontSize(g, 10);
					g.DrawString("価格", x, lineY + dy, -1);
					g.DrawString("味", x + 136 + labelDx, lineY + dy, 2);
					g.DrawString("魅力", x + 136 + labelDx, lineY + 18 + dy, 2);
					MyFormBase.BackFontSize(g);
				}
				int menuPrice = menu3.GetMenuPrice();
				if(MyFormBase.Jp())
				{
					this.apdat_.DrawNumImageComma(g, 14, menuPrice, 127, lineY + 1, 0, 0, 4);
					this.apdat_.DrawSeb(g, 128, lineY + 1, this.apdat_.resCom_.seb[14], this.apdat_.resCom_.img[20], 12);
				}
				else
				{
					this.apdat_.DrawMoney_en(g, 14, menuPrice, 135 + priceDx, lineY + 1, 0, 0, 4);
				}
				// GetMenuCost supplies the monthly cost shown under 仕入/月. It is drawn 18 px below
				// the price in the same style.
				int menuCost = menu3.GetMenuCost();
				if(MyFormBase.Jp())
				{
					this.apdat_.DrawNumImageComma(g, 14, menuCost, 127, lineY + 1 + 18, 0, 0, 4);
					this.apdat_.DrawSeb(g, 128, lineY + 1 + 18, this.apdat_.resCom_.seb[14], this.apdat_.resCom_.img[20], 12);
				}
				else
				{
					this.apdat_.DrawMoney_en(g, 14, menuCost, 135 + priceDx, lineY + 1 + 18, 0, 0, 4);
				}
				int index3 = 0;
				if(MyFormBase.Jp())
				{
					// Taste and charm are shown as grade sprites chosen by GetMenuPGrade, not as
					// numbers.
					index3 = data.Menu.GetMenuPGrade(menu3.menu_taste_);
					this.apdat_.DrawSeb(g, 197, lineY + 12, this.apdat_.resCom_.seb[43], this.apdat_.resCom_.img[55], index3);
					index3 = data.Menu.GetMenuPGrade(menu3.menu_charm_);
					this.apdat_.DrawSeb(g, 197, lineY + 12 + 18, this.apdat_.resCom_.seb[43], this.apdat_.resCom_.img[55], index3);
				}
				else
				{
					index3 = data.Menu.GetMenuPGrade(menu3.menu_taste_);
					this.apdat_.DrawSeb(g, 197 + gradeDx, lineY + 12, this.apdat_.resCom_.seb[43], this.apdat_.resCom_.img[55], index3);
					index3 = data.Menu.GetMenuPGrade(menu3.menu_charm_);
					this.apdat_.DrawSeb(g, 197 + gradeDx, lineY + 12 + 18, this.apdat_.resCom_.seb[43], this.apdat_.resCom_.img[55], index3);
				}
				if(this.type_ == TYPE_MDEV_MENU_SELECT || this.type_ == TYPE_MENU_SELECT || this.type_ == TYPE_MENUPROVIDE)
				{
					x = 120;
					lineY = 37 - addH / 2;
					int arrowSpan = 192;
					// When udArrowCnt is 0 the up and down controls are plain 30 px tall touch
					// rectangles, 192 px apart, both reporting 1376456. Otherwise they are the
					// seb[28] arrow frames 0 and 1, reporting 17 and 19 with margins.
					if(this.udArrowCnt == 0)
					{
						TouchOption touchOption1 = TouchOption.Create();
						TouchOption touchOption2 = TouchOption.Create();
						GameView.AddTouch(g, 2, x - 25 - 5, lineY, 70, 30, 1376456, touchOption1);
						GameView.AddTouch(g, 2, x - 25 - 5, lineY + arrowSpan, 70, 30, 1376456, touchOption2);
					}
					else
					{
						TouchOption touchOption3 = TouchOption.Create();
						TouchOption touchOption4 = TouchOption.Create();
						GameView.AddTouch(g, 33, x, lineY + 37, this.apdat_.resCom_.seb[28], 0, 17, touchOption3.Margin(40, 40, 45, 0));
						GameView.AddTouch(g, 33, x, lineY + arrowSpan - 23, this.apdat_.resCom_.seb[28], 1, 19, touchOption4.Margin(40, 40, -5, 60));
					}
				}
				// The same item as menu3 is fetched again and passed to DrawEnExplainNotes after
				// everything else, so its notes are drawn above the list.
				data.Menu menu = (data.Menu)((Vector<object>)data.Menu.subwin_disp[this.page_]).ElementAt(this.select_);
				this.DrawEnExplainNotes(g, menu, null);
                return;
			}
			else
			{
				// Every other dialog type is drawn by DrawMenuStrengthenAndStudyWindows.
				this.DrawMenuStrengthenAndStudyWindows(g);
			}
		}
	}
}
