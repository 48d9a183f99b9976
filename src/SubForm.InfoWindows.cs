/*
 * Draws the body of the system sub-window for whichever mode type_ selects: recipe dictionary,
 * store report, store info pages, clerk list, store popularity, new-game setup, the menu-provide
 * event animation, and the menu/food explanation. Each branch draws a frame through apdat_, then
 * icons, text and clerk sprites, and registers touch areas with surface.GameView so input can map
 * to rows and page arrows, or be kept from reaching the background. State is read from shared
 * fields (type_, page_, select_, scrollValue_, frame_, p_data and apdat_ tables), and none of them
 * is assigned here. Every PushFontSize is paired with a BackFontSize, and every ClipRect with a
 * PopClip, before the branch ends or returns.
 */
using kairo.unity.ui;
using kairo.unity.surface;
using kairo.unity.util;
using kairo.unity;
using java.lang;
using java.util;
using game;
using data;

namespace form
{
	// システムで使うサブウィンドウの描画・メニュー操作
	public partial class SubForm : MyFormBase
	{
		///<summary>
		/// レシピ辞典
		///</summary>
		private void DrawInfoWindows(Graphics g)
		{
			// f is fetched once before any PushFontSize and is reused for the width measurements
			// in the recipe, menu-provide and explanation branches.
			Font f = g.GetFont(null);
			if (type_ == TYPE_RECIPE_DICTIONARY)
			{
				// フレームの描画/ステータスグラフが入るのでオリジナルより横にサイズを大きく
				apdat_.DrawWindow(g, MyFormBase.WIDTH - 18, 140, 0, LT("レシピ辞典 <0>/<1>", (p_data.subWindow_recipeSelect_ + 1) + "\t" + ary1.Size()));
				apdat_.DrawBox(g, 12, 87, MyFormBase.WIDTH - 12, 172);
				// ページ送り、ページ戻りボタン
				surface.GameView.AddTouch(g, 1, 49 - frame_ % 20 / 5, 70, apdat_.resCom_.seb[28], 3, 16);
				surface.GameView.AddTouch(g, 1, 188 + frame_ % 20 / 5, 70, apdat_.resCom_.seb[28], 0, 18);
				// 背景画面をタッチできないように
				surface.GameView.AddTouch(2, TouchOption.Create(2));
				// p_data.subWindow_recipeSelect_ must lie in 0..ary1.Size()-1, and that element is
				// cast to Recipe.
				Recipe recipe = (Recipe)ary1.ElementAt(p_data.subWindow_recipeSelect_);
				// menu is the dish being made (new_menu_), named in the heading; resmenu is the
				// dish required as the first input (menu_) and is shown as row 0.
				Menu menu = apdat_.menu_[recipe.new_menu_];
				Menu resmenu = apdat_.menu_[recipe.menu_];
				// foodA and foodB stay null when the recipe's index is -1, and the loop below
				// skips those rows, so a recipe shows one to three inputs.
				Food foodA = null, foodB = null;
				// 温存調理法が指定されてて、とっくに開発済みの場合の対処法
				// decideIdの方は開発が完了した時点で変更されてるハズ
				if (recipe.foodA_ != -1)
				{
					foodA = apdat_.food_[recipe.foodA_];
				}
				if (recipe.foodB_ != -1)
				{
					foodB = apdat_.food_[recipe.foodB_];
				}
				int offY = 1;
				// The heading uses size 10 and is restored at BackFontSize before the input rows
				// set their own size.
				PushFontSize(g, 10);
				// 完成品名
				int temp_y = 81;
				string menustr = LT("<0>の作り方", menu.name_);
				// The width is the 16px icon plus a 2px gap plus the text, centered on x 120. For
				// example, text 60px wide gives a width of 78, the icon at 81 and the text at 99.
				int width = 18 + f.StringWidth(menustr);
				g.DrawImage(apdat_.resCom_.img[112], 120 - width / 2, temp_y,
					menu.icon_ % 15 * 16, menu.icon_ / 15 * 16, 16, 16);
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(menustr, 120 - width / 2 + 16 + 2, temp_y + 2 + offY);
				BackFontSize(g);
				// 新メニュー
				if (recipe.new_)
				{
					// In Japanese the new-menu badge sits at a fixed x of 28; otherwise it is
					// placed 26px left of the centered heading icon, so it follows the heading's
					// length.
					if (Jp()) g.DrawImage(apdat_.resCom_.img[91], 28, temp_y + 3);
					else g.DrawImage(apdat_.resCom_.img[91], 120 - width / 2 - 26, temp_y + 3);
				}
				int temp_x = 31;
				temp_y = 109;
				// Rows are at y 109, 134 and 159, taken from i rather than from a count of drawn
				// rows, so a missing foodA leaves an empty gap in the middle slot.
				for (int i = 0; i < 3; i++)
				{
					int sub_temp_y = temp_y + 25 * i;
					// 開発元の存在チェック
					if (i == 1)
					{
						if (foodA == null)
						{
							continue;
						}
					}
					else if (i == 2)
					{
						if (foodB == null)
						{
							continue;
						}
					}
					// 〜+の区切り文字
					if (i != 0)
					{
						// The separator sits 10px above the current row (15 minus 25), between it
						// and the row before. It is drawn only for rows 1 and 2, and only when
						// that row is shown.
						apdat_.DrawSeb(g, temp_x + 4, sub_temp_y + 15 - 25,
							apdat_.resCom_.seb[6], apdat_.resCom_.img[13], 14);
					}
					// 存在チェック
					bool exists = false;
					if (i == 0)
					{
						// The base dish counts as owned whenever its state_ is nonzero.
						if (resmenu.state_ != 0)
						{
							exists = true;
						}
					}
					else if (i == 1)
					{
						// The owned count is haveNum_ plus one for each of the two
						// menuDev_selectFood slots holding the same food id. For example, haveNum_
						// 0 with slot 1 holding this food gives 1, so it is shown as owned. A null
						// slot is skipped.
						int havenum = foodA.haveNum_;
						if (PlayerData.menuDev_selectFood[0] != null)
						{
							if (PlayerData.menuDev_selectFood[0].id_ == foodA.id_)
							{
								havenum += 1;
							}
						}
						if (PlayerData.menuDev_selectFood[1] != null)
						{
							if (PlayerData.menuDev_selectFood[1].id_ == foodA.id_)
							{
								havenum += 1;
							}
						}
						// 材料を持ってるか
						if (havenum > 0)
						{
							exists = true;
						}
					}
					else if (i == 2)
					{
						// Same count as for foodA, applied to the third row's ingredient.
						int havenum = foodB.haveNum_;
						if (PlayerData.menuDev_selectFood[0] != null)
						{
							if (PlayerData.menuDev_selectFood[0].id_ == foodB.id_)
							{
								havenum += 1;
							}
						}
						if (PlayerData.menuDev_selectFood[1] != null)
						{
							if (PlayerData.menuDev_selectFood[1].id_ == foodB.id_)
							{
								havenum += 1;
							}
						}
						// 材料を持ってるか
						if (havenum > 0)
						{
							exists = true;
						}
					}
					// 名前とアイコン
					if (i == 0)
					{
						// Icon sheets have 15 cells of 16px per row: icon_ 17 gives column 2, row
						// 1, so the source is (32, 16). img[112] holds dish icons and img[111]
						// holds food icons.
						g.DrawImage(apdat_.resCom_.img[112], temp_x, sub_temp_y,
							resmenu.icon_ % 15 * 16, resmenu.icon_ / 15 * 16, 16, 16);
					}
					else if (i == 1)
					{
						g.DrawImage(apdat_.resCom_.img[111], temp_x, sub_temp_y,
							foodA.icon_ % 15 * 16, foodA.icon_ / 15 * 16, 16, 16);
					}
					else if (i == 2)
					{
						g.DrawImage(apdat_.resCom_.img[111], temp_x, sub_temp_y,
							foodB.icon_ % 15 * 16, foodB.icon_ / 15 * 16, 16, 16);
					}
					// 所持フラグ
					if (exists)
					{
						g.SetColor(SC_WINDOW_BLUE);
					}
					else
					{
						g.SetColor(SC_WINDOW_GRAY);
					}
					// Size 11 is pushed after the continue checks and popped at the end of the
					// iteration, so skipped rows never leave a pushed size behind.
					PushFontSize(g, 11);
					if (i == 0)
					{
						g.DrawString(resmenu.name_, temp_x + 16 + 2, sub_temp_y + 2);
					}
					else if (i == 1)
					{
						g.DrawString(foodA.name_, temp_x + 16 + 2, sub_temp_y + 2);
					}
					else if (i == 2)
					{
						g.DrawString(foodB.name_, temp_x + 16 + 2, sub_temp_y + 2);
					}
					// The owned status repeats the name color for owned rows, but uses red instead
					// of gray for missing ones.
					if (exists)
					{
						g.SetColor(SC_WINDOW_BLUE);
						g.DrawString("もってる", temp_x + 152, sub_temp_y + 2, 2);
					}
					else
					{
						g.SetColor(SC_WINDOW_RED);
						g.DrawString("もってない", temp_x + 152, sub_temp_y + 2, 2);
					}
					BackFontSize(g);
				}

				// The finished-dish count is haveNum_ plus one for every menu_set slot, in every
				// non-null open store, that serves this dish. For example, 0 in stock with two
				// stores serving it gives 2, which counts as owned.
				int havenum2 = menu.haveNum_;
				// 出店しているお店の所持数チェック
				for (int i = 0; i < p_data.now_store.Length; i++)
				{
					if (p_data.now_store[i] == null) continue;
					Store store = p_data.now_store[i];
					// このメニューを出しているか調べる
					for (int j = 0; j < store.menu_set.Length; j++)
					{
						if (store.menu_set[j] == menu.id_)
						{
							havenum2 += 1;
						}
					}

				}
				if (havenum2 > 0)
				{
					g.SetColor(SC_WINDOW_BLUE);
					g.DrawString(LT("", havenum2), 120, 187, 2);
				}
				else
				{
					g.SetColor(SC_WINDOW_RED);
					g.DrawString("完成品を所持していません", 120, 187, 2);
				}

				DrawEnExplainNotes(g, menu, null);
			}
			else if (type_ == TYPE_STORE_REPORT) // 年間収支
			{
				Draw_storeReport(g);
			}
			else if (type_ == TYPE_STORE_INFO_TOP)
			{
				// none-touch
				surface.GameView.AddTouch(2);
				// select_num is passed as select_num - 1 to the scroll bar below, giving a range
				// of 0..3 on page 0 and 0..1 on later pages.
				int select_num = 4;
				if (page_ != 0) select_num = 2; // 後半１個目は無効
				// Page 0 is the all-store summary and pages 1..nowStoreNum are individual stores,
				// so the counter's total is nowStoreNum + 1.
				int store_num = p_data.nowStoreNum + 1; // 出店数
				apdat_.DrawWindow(g, MyFormBase.WIDTH - 19, 176, 0, LT("店舗情報 <0>/<1>", ((page_ + 1) + "\t" + store_num)));
				// フレームの描画/ステータスグラフが入るのでオリジナルより横にサイズを大きく
				apdat_.DrawBox(g, 16, 67, MyFormBase.WIDTH - 17, 188);
				// ページ送り、ページ戻りボタン
				surface.GameView.AddTouch(g, 1, 49 - frame_ % 20 / 5, 51, apdat_.resCom_.seb[28], 3, 16);
				surface.GameView.AddTouch(g, 1, 188 + frame_ % 20 / 5, 51, apdat_.resCom_.seb[28], 0, 18);
				// 店舗目標達成度
				if (select_ == 0 && page_ != 0) // 前半２個目
				{
					// Later pages refer to store index page_ - 1. Each of these sub-views draws
					// its own scroll bar and returns, so the summary below is skipped.
					Draw_storePopularBar(g, page_ - 1);
					// スクロールバー
					apdat_.DrawVerticalScroll2(g, MyFormBase.WIDTH - 16, 79, 4, 122, select_, select_num - 1, 1);
					return;
				}
				// 店舗収入
				else if (select_ == 1) // 前半１個目
				{
					// -1 asks for the combined graph on the summary page; later pages pass the
					// store index.
					if (page_ == 0) Draw_storeIncomeGraph(g, -1);
					else Draw_storeIncomeGraph(g, page_ - 1);
					// スクロールバー
					apdat_.DrawVerticalScroll2(g, MyFormBase.WIDTH - 16, 79, 4, 122, select_, select_num - 1, 1);
					return;
				}
				// 収支報告
				else if (select_ == 2 || select_ == 3) // 前半３個目
				{
					Draw_storeReport(g);
					// スクロールバー
					apdat_.DrawVerticalScroll2(g, MyFormBase.WIDTH - 16, 79, 4, 122, select_, select_num - 1, 1);
					return;
				}

				// This is reached when select_ is 0 on page 0, or when select_ is outside 0..3.
				int temp_y = 64;
				g.SetColor(SC_WINDOW_BLACK);
				if (Jp()) g.DrawString(LT("<0> 全店舗", apdat_.save_.strs[0]), 120, temp_y, 2);
				else
				{
					PushFontSize(g, 10);
					g.DrawString(LT("<0> 全店舗", apdat_.save_.strs[0]), 120, temp_y + 1, 2);
					BackFontSize(g);
				}
				// p_data.clerks holds boxed integers that index clerkData_. Entries
				// subWin_topClerkId and subWin_topClerkId + 1 must both exist.
				ClerkData clerk1 = apdat_.clerkData_[((JInteger)p_data.clerks.ElementAt(p_data.subWin_topClerkId)).IntValue()];
				ClerkData clerk2 = apdat_.clerkData_[((JInteger)p_data.clerks.ElementAt(p_data.subWin_topClerkId + 1)).IntValue()];
				// The 20px clip band shows only the part of each sprite inside the header strip;
				// it is released by PopClip after both are drawn.
				g.ClipRect(0, temp_y - 5, 240, 20, true);
				if (Jp())
				{
					// Japanese places the two clerks at 42 and 198; other languages use 36 and
					// 204. Both pairs are symmetric about x 120, with the wider pair leaving room
					// for longer titles.
					HumanManager.Draw_clerk(g, tempDisp_human, 42, temp_y + 26,
						clerk1.id_, 13, 1, clerk1.jobInfo_, false, clerk1.job_);
					HumanManager.Draw_clerk(g, tempDisp_human, 198, temp_y + 26,
						clerk2.id_, 13, 2, clerk2.jobInfo_, false, clerk2.job_);
				}
				else
				{
					HumanManager.Draw_clerk(g, tempDisp_human, 36, temp_y + 26,
						clerk1.id_, 13, 1, clerk1.jobInfo_, false, clerk1.job_);
					HumanManager.Draw_clerk(g, tempDisp_human, 204, temp_y + 26,
						clerk2.id_, 13, 2, clerk2.jobInfo_, false, clerk2.job_);
				}
				g.PopClip();
				int temp_x = 23;
				temp_y = 87;
				g.SetColor(SC_WINDOW_BLACK);
				// save_.ints[1] is shown plus one as the founding year.
				g.DrawString(LT("創業 <0>年", (apdat_.save_.ints[1] + 1)), 120, temp_y, 2);
				temp_y = 107;
				g.SetColor(SC_WINDOW_BLUE);
				g.DrawString("年間最高売上", temp_x, temp_y, 1);
				g.SetColor(SC_WINDOW_BLACK);
				// The value column uses flag 4 against fixed x positions (215 here, then 114 and
				// WIDTH - 24), while labels use flag 1, so figures line up by column.
				g.DrawString(YEN("円", p_data.player_yearhighIncome), 215, temp_y + 18, 4);
				if (Jp())
				{
					temp_y = 150;
					g.SetColor(SC_WINDOW_BLUE);
					g.DrawString("食材発見", temp_x + 1, temp_y, 1);
					g.DrawString("計画実行", MyFormBase.WIDTH - 84, temp_y, 2);
					g.SetColor(SC_WINDOW_BLACK);
					// storeInfoTop_param[0..5] fill the six label slots in order: food found,
					// plans run, tables found, recipes, customer groups, clerks.
					g.DrawString(LT("<0>種", p_data.storeInfoTop_param[0]), 114, temp_y, 4);
					g.DrawString(LT("<0>枚", p_data.storeInfoTop_param[1]), MyFormBase.WIDTH - 24, temp_y, 4);
					temp_y = 166;
					g.SetColor(SC_WINDOW_BLUE);
					g.DrawString("ﾃｰﾌﾞﾙ発見", temp_x + 1, temp_y, 1);
					g.DrawString("ﾚｼﾋﾟ", MyFormBase.WIDTH - 84, temp_y, 2);
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(LT("<0>種", p_data.storeInfoTop_param[2]), 114, temp_y, 4);
					g.DrawString(LT("<0>種", p_data.storeInfoTop_param[3]), MyFormBase.WIDTH - 24, temp_y, 4);
					temp_y = 182;
					g.SetColor(SC_WINDOW_BLUE);
					g.DrawString("客層", temp_x + 1, temp_y, 1);
					g.DrawString("店員", MyFormBase.WIDTH - 84, temp_y, 2);
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(LT("<0>組", p_data.storeInfoTop_param[4]), 114, temp_y, 4);
					g.DrawString(LT("<0>人", p_data.storeInfoTop_param[5]), MyFormBase.WIDTH - 24, temp_y, 4);
				}
				else
				{
					// Outside Japanese, the right-hand labels move 24px left (offX), flag 1 is
					// used instead of 2, and every row drops 1px.
					int offY = 1;
					int offX = -24;
					temp_y = 150 + offY;
					g.SetColor(SC_WINDOW_BLUE);
					// Only en-US shrinks the first label to 8. The size is popped straight away
					// and size 10 is pushed for the rest, which is restored at the end of the
					// block.
					if (kairo.unity.util.Language.GetLanguageCode() == "en-US") PushFontSize(g, 8);
					else PushFontSize(g, 10);
					g.DrawString("食材発見", temp_x + 1, temp_y + 1, 1);
					BackFontSize(g);
					PushFontSize(g, 10);
					g.DrawString("計画実行", MyFormBase.WIDTH + offX - 84, temp_y, 1);
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(LT("<0>種", p_data.storeInfoTop_param[0]), 114, temp_y, 4);
					g.DrawString(LT("<0>枚", p_data.storeInfoTop_param[1]), MyFormBase.WIDTH - 24, temp_y, 4);
					temp_y = 166 + offY;
					g.SetColor(SC_WINDOW_BLUE);
					g.DrawString("ﾃｰﾌﾞﾙ発見", temp_x + 1, temp_y, 1);
					g.DrawString("ﾚｼﾋﾟ", MyFormBase.WIDTH + offX - 84, temp_y, 1);
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(LT("<0>種", p_data.storeInfoTop_param[2]), 114, temp_y, 4);
					g.DrawString(LT("<0>種", p_data.storeInfoTop_param[3]), MyFormBase.WIDTH - 24, temp_y, 4);
					temp_y = 182 + offY;
					g.SetColor(SC_WINDOW_BLUE);
					g.DrawString("客層", temp_x + 1, temp_y, 1);
					g.DrawString("店員", MyFormBase.WIDTH + offX - 84, temp_y, 1);
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(LT("<0>組", p_data.storeInfoTop_param[4]), 114, temp_y, 4);
					g.DrawString(LT("<0>人", p_data.storeInfoTop_param[5]), MyFormBase.WIDTH - 24, temp_y, 4);
					BackFontSize(g);
				}

				// スクロールバー
				apdat_.DrawVerticalScroll2(g, MyFormBase.WIDTH - 16, 79, 4, 122, select_, select_num - 1, 1);
			}
			else if (type_ == TYPE_GUEST_STOREEVA) // 口コミ
			{
			}
			else if (type_ == TYPE_CLERK_ALL) // 店員一覧
			{
				// The total is fixed at 4 because the list has four column sets, pages 0..3.
				apdat_.DrawWindow(g, MyFormBase.WIDTH - 23, 175, 0, LT("店員一覧 <0>/4", (page_ + 1)));
				// フレームの描画
				apdat_.DrawBox(g, 20, 69, MyFormBase.WIDTH - 19, 205);
				// ページ送り、ページ戻りボタン
				surface.GameView.AddTouch(g, 1, 49 - frame_ % 20 / 5, 52, apdat_.resCom_.seb[28], 3, 16);
				surface.GameView.AddTouch(g, 1, 188 + frame_ % 20 / 5, 52, apdat_.resCom_.seb[28], 0, 18);
				int offY = 0;
				// temp_x holds the header row's y of 67, which every header DrawString below
				// receives as its y argument.
				int temp_x = 67;
				g.SetColor(SC_WINDOW_BLACK);
				if (page_ == 0)
				{
					if (Jp())
					{
						// CLERKALL_TOPNAME is indexed [page][column]. Japanese uses fixed x
						// positions; other languages use size 10, with separate positions and
						// flags for en-US and the rest.
						g.DrawString(CLERKALL_TOPNAME[0][0], 60, temp_x);
						g.DrawString(CLERKALL_TOPNAME[0][1], 127, temp_x);
						g.DrawString(CLERKALL_TOPNAME[0][2], 178, temp_x);
					}
					else
					{
						if (kairo.unity.util.Language.GetLanguageCode() == "en-US")
						{
							offY = 1;
							PushFontSize(g, 10);
							g.DrawString(CLERKALL_TOPNAME[0][0], 54, temp_x + offY);
							g.DrawString(CLERKALL_TOPNAME[0][1], 120, temp_x + offY);
							g.DrawString(CLERKALL_TOPNAME[0][2], 172, temp_x + offY);
							BackFontSize(g);
						}
						else
						{
							PushFontSize(g, 10);
							g.DrawString(CLERKALL_TOPNAME[0][0], 54, temp_x, 4);
							g.DrawString(CLERKALL_TOPNAME[0][1], 156, temp_x, 4);
							g.DrawString(CLERKALL_TOPNAME[0][2], 210, temp_x, 4);
							BackFontSize(g);
						}
					}
				}
				else if (page_ == 1)
				{
					if (Jp())
					{
						g.DrawString(CLERKALL_TOPNAME[1][0], 52, temp_x);
						g.DrawString(CLERKALL_TOPNAME[1][1], 96, temp_x);
						g.DrawString(CLERKALL_TOPNAME[1][2], 161, temp_x);
					}
					else
					{
						if (kairo.unity.util.Language.GetLanguageCode() == "en-US")
						{
							offY = 1;
							PushFontSize(g, 10);
							g.DrawString(CLERKALL_TOPNAME[1][0], 58, temp_x + offY);
							g.DrawString(CLERKALL_TOPNAME[1][1], 105, temp_x + offY);
							g.DrawString(CLERKALL_TOPNAME[1][2], 174, temp_x + offY);
							BackFontSize(g);
						}
						else
						{
							PushFontSize(g, 10);
							g.DrawString(CLERKALL_TOPNAME[1][0], 88, temp_x, 4);
							g.DrawString(CLERKALL_TOPNAME[1][1], 135, temp_x, 4);
							g.DrawString(CLERKALL_TOPNAME[1][2], 209, temp_x, 4);
							BackFontSize(g);
						}
					}
				}
				else if (page_ == 2)
				{
					if (Jp())
					{
						g.DrawString(CLERKALL_TOPNAME[2][0], 60, temp_x);
						g.DrawString(CLERKALL_TOPNAME[2][1], 143, temp_x);
					}
					else
					{
						offY = 1;
						PushFontSize(g, 10);
						g.DrawString(CLERKALL_TOPNAME[2][0], 60, temp_x + offY);
						g.DrawString(CLERKALL_TOPNAME[2][1], 143, temp_x + offY);
						BackFontSize(g);
					}
				}
				else if (page_ == 3)
				{
					if (Jp())
					{
						g.DrawString(CLERKALL_TOPNAME[3][0], 57, temp_x);
						g.DrawString(CLERKALL_TOPNAME[3][1], 91, temp_x);
						g.DrawString(CLERKALL_TOPNAME[3][2], 160, temp_x);
					}
					else
					{
						if (kairo.unity.util.Language.GetLanguageCode() == "en-US")
						{
							offY = 1;
							PushFontSize(g, 10);
							g.DrawString(CLERKALL_TOPNAME[3][0], 55, temp_x + offY);
							g.DrawString(CLERKALL_TOPNAME[3][1], 88, temp_x + offY);
							g.DrawString(CLERKALL_TOPNAME[3][2], 145, temp_x + offY);
							BackFontSize(g);
						}
						else
						{
							PushFontSize(g, 10);
							g.DrawString(CLERKALL_TOPNAME[3][0], 55, temp_x + offY);
							g.DrawString(CLERKALL_TOPNAME[3][1], 113, temp_x + offY, 2);
							g.DrawString(CLERKALL_TOPNAME[3][2], 185, temp_x + offY, 4);
							BackFontSize(g);
						}
					}
				}
				int temp_x2 = 24; // 店員リスト描画横基準
				int temp_y2 = 85; // 店員リスト描画縦基準
				// Up to eight clerks are drawn from scrollValue_, 16px apart from y 85. j is the
				// on-screen row: scrollValue_ 3 and clerk 5 give row 2 at y 117.
				for (int i = scrollValue_; i < p_data.clerks.Size(); i++)
				{
					int j = i - scrollValue_;
					if (j >= 8) break; // 最大表示数
					int temp_y = temp_y2 + 16 * j;
					// 選択されている行をハイライト
					if (select_ == i)
					{
						g.SetColor(SC_WINDOW_SELECT);
						g.FillRect(temp_x2, temp_y, 190, 16);
					}
					// The absolute clerk index is OR'ed into 131072 as the touch value, so a tap
					// reports which clerk was hit.
					surface.GameView.AddTouch(g, 11, temp_x2, temp_y, 190, 16, 131072 | i); // 行スクロールタッチ範囲
					ClerkData cdata = apdat_.clerkData_[((JInteger)p_data.clerks.ElementAt(i)).IntValue()];
					// 店員画像
					g.ClipRect(temp_x2 + 3, temp_y, 16, 16, true);
					HumanManager.Draw_clerk(g, tempDisp_human, temp_x2 + 11, temp_y + 27 + 2,
						cdata.id_, 13, 1, cdata.jobInfo_, false, cdata.job_);
					g.PopClip();
					// Page 0 shows disp_v[2] and disp_v[3]; page 1 shows disp_v[0] and disp_v[1].
					// Other languages shift these figures right to fit the wider headers.
					int[] temp_num = cdata.disp_v;
					if (page_ == 0)
					{
						g.SetColor(SC_WINDOW_BLACK);
						if (Jp())
						{
							g.DrawString(cdata.name_, temp_x2 + 25, temp_y + 2);
							apdat_.DrawNumImage(g, 6, temp_num[2], temp_x2 + 121, temp_y + 4, 0, 4);
							apdat_.DrawNumImage(g, 6, temp_num[3], temp_x2 + 173, temp_y + 4, 0, 4);
						}
						else
						{
							offY = 1;
							int offX = 10;
							PushFontSize(g, 10);
							g.DrawString(cdata.name_, temp_x2 + 25, temp_y + 2 + offY);
							BackFontSize(g);
							apdat_.DrawNumImage(g, 6, temp_num[2], temp_x2 + 121 + offX, temp_y + 4, 0, 4);
							apdat_.DrawNumImage(g, 6, temp_num[3], temp_x2 + 173 + offX - 2, temp_y + 4, 0, 4);
						}
					}
					else if (page_ == 1)
					{
						if (Jp())
						{
							apdat_.DrawNumImage(g, 6, temp_num[0], temp_x2 + 49, temp_y + 4, 0, 4);
							apdat_.DrawNumImage(g, 6, temp_num[1], temp_x2 + 92, temp_y + 4, 0, 4);
							// Japanese draws the salary with commas and then a currency glyph from
							// seb[6]; other languages use DrawMoney_en at a slightly wider x.
							apdat_.DrawNumImageComma(g, 6, cdata.salary_, 195, temp_y + 4, 0, 0, 4);
							apdat_.DrawSeb(g, 195, temp_y + 4, apdat_.resCom_.seb[6], apdat_.resCom_.img[13], 12);
						}
						else
						{
							apdat_.DrawNumImage(g, 6, temp_num[0], temp_x2 + 49 + 12, temp_y + 4, 0, 4);
							apdat_.DrawNumImage(g, 6, temp_num[1], temp_x2 + 92 + 16, temp_y + 4, 0, 4);
							apdat_.DrawMoney_en(g, 6, cdata.salary_, 205, temp_y + 4, 0, 0, 4);
						}
					}
					else if (page_ == 2)
					{
						// Bits 0..11 of goWorkMonthNum_ are counted; a value of 0b101 gives 2
						// months.
						int month = 0;
						for (int j2 = 0; j2 < 12; j2++)
						{
							if (BitUtil.Check(cdata.goWorkMonthNum_, 1 << j2))
							{
								month++;
							}
						}
						apdat_.DrawNumImage(g, 6, month, temp_x2 + 52, temp_y + 4, 0, 4);
						g.SetColor(SC_WINDOW_BLACK);
						if (Jp())
						{
							g.DrawString("ヵ月", temp_x2 + 52, temp_y + 3);
						}
						else
						{
							g.DrawString("ヵ月", temp_x2 + 52 + 6, temp_y + 3);
						}
						if (Jp())
						{
							apdat_.DrawNumImageComma(g, 6, cdata.totalSalary_, 195, temp_y + 4, 0, 0, 4);
							apdat_.DrawSeb(g, 195, temp_y + 4, apdat_.resCom_.seb[6], apdat_.resCom_.img[13], 12);
						}
						else
						{
							apdat_.DrawMoney_en(g, 6, cdata.totalSalary_, 203, temp_y + 4, 0, 0, 4);
						}
					}
					else if (page_ == 3)
					{
						// Lv
						apdat_.DrawNumImage(g, 6, cdata.job_lv_[cdata.job_id_], temp_x2 + 48, temp_y + 4, 0, 4);
						// Lvアップ回数
						apdat_.DrawNumImage(g, 6, cdata.lvUp_num_, temp_x2 + 90, temp_y + 4, 0, 4);
						g.SetColor(SC_WINDOW_BLACK);
						// nowStoreIndex -1 shows the clerk in the break room; otherwise the store
						// number is the index plus one.
						if (cdata.nowStoreIndex != -1)
						{
							g.DrawString(LT("<0>号店", (cdata.nowStoreIndex + 1)), temp_x2 + 148, temp_y + 3, 2);
						}
						else
						{
							g.DrawString("控室", temp_x2 + 148, temp_y + 3, 2);
						}
					}
				}
				// スクロールバー
				apdat_.DrawVerticalScroll2(g, MyFormBase.WIDTH - 18, 81, 4, 136, scrollValue_, p_data.clerks.Size() - 1, 8);
			}
			else if (type_ == TYPE_STORE_POPULAR) // 人気
			{
				apdat_.DrawWindow(g, MyFormBase.WIDTH - 19, 176, 0, "店舗情報");
				// フレームの描画/ステータスグラフが入るのでオリジナルより横にサイズを大きく
				apdat_.DrawBox(g, 16, 67, MyFormBase.WIDTH - 17, 188);

				// nowStore_index chooses which store's bar is drawn; the page arrows and counter
				// are not used in this view.
				Draw_storePopularBar(g, nowStore_index);
				// タッチ透過防止
				surface.GameView.AddTouch(2, TouchOption.Create(2));
			}
			else if (type_ == TYPE_NEWGAME) // 新規開店
			{
				apdat_.DrawWindow(g, MyFormBase.WIDTH - 19, 159, 0, "新規開店");
				// フレームの描画
				apdat_.DrawBox(g, 18, 76, MyFormBase.WIDTH - 14, 103);
				apdat_.DrawBox(g, 18, 105, MyFormBase.WIDTH - 14, 179);
				int temp_y = 74;
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString("開店の準備", 120, temp_y, 2);
				// The 18px clip band at y 70 limits the two seb sprites, drawn at y 97, to the
				// heading strip. Outside Japanese they move 18px further apart, to x 203 and 38.
				g.ClipRect(0, 70, 240, 18, true);
				if (Jp())
				{
					apdat_.DrawSeb(g, 120 + 185 - 120, temp_y + 23, apdat_.resCom_.seb[33],
						apdat_.resCom_.img[200], 0);
					apdat_.DrawSeb(g, 56, temp_y + 23, apdat_.resCom_.seb[62],
						apdat_.resCom_.img[199], 1);
				}
				else
				{
					int sebOffX = 18;
					apdat_.DrawSeb(g, 120 + 185 - 120 + sebOffX, temp_y + 23, apdat_.resCom_.seb[33],
						apdat_.resCom_.img[200], 0);
					apdat_.DrawSeb(g, 56 - sebOffX, temp_y + 23, apdat_.resCom_.seb[62],
						apdat_.resCom_.img[199], 1);
				}
				g.PopClip();
				temp_y = 96;
				// select_ is 0 for the shop name, 1 for the first-menu choice and 2 for the start
				// button; the highlight width differs by language for row 0.
				if (select_ == 0)
				{
					g.SetColor(SC_WINDOW_SELECT);
					if (Jp())
					{
						g.FillRect(120 - 3, temp_y - 2, 90, 17);
					}
					else
					{
						g.FillRect(120 - 8, temp_y - 2, 100, 17);
					}
				}
				// The hit rectangle is the highlight rectangle padded by the DLGSEL_TRECT[0]
				// offsets, plus 16px of width, and reports 131072 for row 0.
				surface.GameView.AddTouch(g, 11, 120 + DLGSEL_TRECT[0][0] - 3, temp_y - 2 + DLGSEL_TRECT[0][1],
							90 + DLGSEL_TRECT[0][2] + 16, 17 + DLGSEL_TRECT[0][3], 131072);
				g.SetColor(SC_WINDOW_BLUE);
				g.DrawString("お店の名前", 28, temp_y);
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(apdat_.frmTitle_.newGameName_, 160 + 2, temp_y, 2);
				temp_y = 122;
				g.SetColor(SC_WINDOW_BLUE);
				if (Jp()) g.DrawString("最初のﾒﾆｭｰ", 28, temp_y);
				else
				{
					PushFontSize(g, 11);
					g.DrawString("最初のﾒﾆｭｰ", 28, temp_y);
					BackFontSize(g);
				}
				// The margins enlarge the hit areas of the two small arrows beside the first-menu
				// choice, well beyond the arrow images.
				surface.GameView.AddTouch(g, 18, 111, temp_y + 4, apdat_.resCom_.seb[28], 3, 16, TouchOption.Create().Margin(30, 5, 20, 20));
				surface.GameView.AddTouch(g, 18, 212, temp_y + 4, apdat_.resCom_.seb[28], 0, 18, TouchOption.Create().Margin(5, 20, 20, 20));
				if (select_ == 1)
				{
					g.SetColor(SC_WINDOW_SELECT);
					g.FillRect(129, temp_y - 2, 66, 17);
				}
				// This touch area covers the whole first-menu value and reports row 1, matching
				// select_ 1.
				surface.GameView.AddTouch(g, 27, 119, temp_y - 2 - 5, 86, 27, 131072 | 1);
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(NEWGAME_BFORM_STR[p_data.initMenuSelect_], 160 + 2, temp_y, 2);
				temp_y = 141;
				int ind = 0;
				// Menus are scanned in table order and those with bit 1 + initMenuSelect_ set in
				// flag_ are listed, stopping at three, 16px apart from y 141. initMenuSelect_ 0
				// tests 1 << 1.
				for (int i = 0; i < apdat_.menu_.Length; i++)
				{
					if (BitUtil.Check(apdat_.menu_[i].flag_, 1 << (1 + p_data.initMenuSelect_)))
					{
						Menu menu = apdat_.menu_[i];
						int menu_y = temp_y + 16 * ind;
						if (Jp())
						{
							g.DrawImage(apdat_.resCom_.img[112], 120 - 39, menu_y,
								menu.icon_ % 15 * 16, menu.icon_ / 15 * 16, 16, 16);
							g.SetColor(SC_WINDOW_BLUE);
							g.DrawString(menu.name_, 120 - 21, menu_y);
						}
						else
						{
							int menu_x = 77;
							g.DrawImage(apdat_.resCom_.img[112], menu_x, menu_y,
								menu.icon_ % 15 * 16, menu.icon_ / 15 * 16, 16, 16);
							g.SetColor(SC_WINDOW_BLUE);
							g.DrawString(menu.name_, menu_x + 18, menu_y);
						}
						ind += 1;
						if (ind >= 3)
						{
							break;
						}
					}
				}
				temp_y = 56 + 140;
				bool selected_flag = false;
				if (select_ == 2)
				{
					selected_flag = true;
				}
				// The start button sits at y 194 with a highlight as wide as the text plus 16. Its
				// touch rectangle adds 40px of width and 30px of height, centered on the same
				// spot, with a 6px x shift and 3px raise.
				int temp_y2 = temp_y - 2;
				string str = "ゲーム開始";
				int temp_x = g.GetFont(null).StringWidth(str);
				if (selected_flag)
				{
					g.SetColor(SC_WINDOW_SELECT);
					g.FillRect(120 - (temp_x + 16) / 2, temp_y2, temp_x + 16, 16);
				}
				int offX = 40;
				int offY = 30;
				surface.GameView.AddTouch(g, 11, 120 - (temp_x + 16) / 2 + 6 - offX / 2, (temp_y2 - 3) - offY / 2,
					(temp_x + 16) + offX, 16 + offY, 131072 | 2);
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(str, 120, temp_y2 + 2, 2);
				// The cursor seb[30] is drawn to the right of whichever row is selected. Row 1
				// uses x 204 for Zh_CN and 200 otherwise.
				if (select_ == 0)
				{
					temp_y = 96;
					apdat_.resCom_.seb[30].Draw(g, 120 + 91, temp_y + 6, apdat_.resCom_.img, -1);
				}
				else if (select_ == 1)
				{
					temp_y = 122;
					if (Zh_CN())
					{
						apdat_.resCom_.seb[30].Draw(g, 120 + 84, temp_y + 6, apdat_.resCom_.img, -1);
					}
					else
					{
						apdat_.resCom_.seb[30].Draw(g, 120 + 80, temp_y + 6, apdat_.resCom_.img, -1);
					}
				}
				else if (select_ == 2)
				{
					temp_y = 56 + 140;
					apdat_.resCom_.seb[30].Draw(g, 120 + 39, temp_y + 6, apdat_.resCom_.img, -1);
				}
			}
			else if (type_ == TYPE_MENUPROVIDE_MAIN)
			{
				// clerkData_index and menu_index must be valid indexes into clerkData_ and menu_.
				ClerkData cdata = apdat_.clerkData_[clerkData_index];
				Menu menu = apdat_.menu_[menu_index];
				apdat_.DrawWindow(g, MyFormBase.WIDTH - 18, 169, 0, "イベント");
				apdat_.DrawBox(g, 15, 141, MyFormBase.WIDTH - 16, 187);
				int temp_x = 30;
				int temp_y = 71;
				//アルバイト店員
				g.DrawImage(apdat_.resCom_.img[130], temp_x, temp_y);
				HumanManager.Draw_clerk(g, tempDisp_human, 120, temp_y + 71,
					cdata.id_, 13, 2, cdata.jobInfo_, false, cdata.job_);
				int temp_x2 = 120;
				int temp_y2 = temp_y + 71;
				// The speech bubble has three phases set by anime_menuProvide_fuki: the first
				// message from [0] until [1], nothing between [1] and [2], and the result from [2]
				// on. The bubble is two end caps from seb[23] and a 60px middle slice cut from
				// img[37] at source x 6.
				if (frame_ >= anime_menuProvide_fuki[0])
				{
					int last = 60;
					temp_y = 87;
					if (frame_ < anime_menuProvide_fuki[1])
					{
						apdat_.DrawSeb(g, 120 - last / 2 - 6, temp_y, apdat_.resCom_.seb[23],
							apdat_.resCom_.img[37], 0);
						apdat_.DrawSeb(g, 120 + last / 2, temp_y, apdat_.resCom_.seb[23],
							apdat_.resCom_.img[37], 1);
						g.DrawImage(apdat_.resCom_.img[37], 120 - last / 2, temp_y,
							36 - last / 2, 0, last, 21);

						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(LT(Menu.MENUPROVIDE_MEM[0]), 120, temp_y + 3, 2);
					}
					else if (frame_ >= anime_menuProvide_fuki[2])
					{
						apdat_.DrawSeb(g, 120 - last / 2 - 6, temp_y, apdat_.resCom_.seb[23],
							apdat_.resCom_.img[37], 0);
						apdat_.DrawSeb(g, 120 + last / 2, temp_y, apdat_.resCom_.seb[23],
							apdat_.resCom_.img[37], 1);
						g.DrawImage(apdat_.resCom_.img[37], 120 - last / 2, temp_y,
							36 - last / 2, 0, last, 21);

						g.SetColor(SC_WINDOW_BLACK);
						int mes_sel = 1;
						// UPPARAM[2] picks the result line: 0 or less gives message 1, 1 to 4
						// gives message 2, and 5 or more gives message 3.
						if (Menu.MENUPROVIDE_UPPARAM[2] > 0 && Menu.MENUPROVIDE_UPPARAM[2] < 5)
						{
							mes_sel = 2;
						}
						else if (Menu.MENUPROVIDE_UPPARAM[2] >= 5)
						{
							mes_sel = 3;
						}
						g.DrawString(LT(Menu.MENUPROVIDE_MEM[mes_sel]), 120, temp_y + 3, 2);
					}
				}

				// Frames 0..9 draw nothing here. Frames 10..49 position the menu icon from
				// RateConvert over the frame offset, and frames 50..61 play the seb[66] animation
				// instead.
				if (frame_ < 10) // 演出前猶予
				{

				}
				else if (frame_ < 50) // 上に上がって非表示
				{
					int temp_frame = frame_ - 10;
					int t_y = game.GameUtil.RateConvert(temp_frame, 0, 30, 93, 120 + 15, true);
					g.DrawImage(apdat_.resCom_.img[112], 120 - 8,
						t_y - 16, menu.icon_ % 15 * 16, menu.icon_ / 15 * 16, 16, 16);
				}
				else if (frame_ < 62) // イベント画面
				{
					int temp_frame = frame_ - 50;
					// temp_frame 0-3 gives state 0, 4-7 gives 1, and 8-11 gives 2.
					int state = (temp_frame % 12) / 4; // 0-2
					apdat_.DrawSeb(g, 120, 184 - 57, apdat_.resCom_.seb[66],
						apdat_.resCom_.img[84], state);
				}

				temp_y = 120 + 50;
				g.SetColor(SC_WINDOW_BLACK);
				// Before anime_menuProvide[0] the lead-in lines show. From [1] on, the result
				// shows. Between the two, no text is drawn.
				if (frame_ < anime_menuProvide[0])
				{
					g.DrawString(LT("<0>を", menu.name_), 120, temp_y - 8, 2);
					g.DrawString("ごちそうしたところ…。", 120, temp_y + 8, 2);
				}
				else if (frame_ >= anime_menuProvide[1])
				{
					string[] str = { "EXP", "魅力", "速度", "調理" };
					// メニュー考察効果がある場合
					if (Menu.MENUPROVIDE_UPPARAM[2] > 0)
					{
						// UPPARAM[0] selects the stat name from str and UPPARAM[2] is the amount
						// it rose.
						if (Jp()) g.DrawString2(LT("<co=0064FF><0></co>が<1>ｱｯﾌﾟしました。", str[Menu.MENUPROVIDE_UPPARAM[0]] + "\t" + Menu.MENUPROVIDE_UPPARAM[2]), 120, temp_y, 2);
						else
						{
							string str1 = LT("<co=0064FF><0></co>", str[Menu.MENUPROVIDE_UPPARAM[0]]);
							string str2 = LT("が<0>ｱｯﾌﾟしました。", Menu.MENUPROVIDE_UPPARAM[2]);
							// The markup tags' width is subtracted so only visible text is
							// measured. str1 starts at the left edge and str2 (flag 4) ends at the
							// right edge, centering both about 120 with a 6px gap. For example,
							// widths 40 and 70 give 116, so str1 starts at 62 and str2 ends at
							// 178.
							int width1 = f.StringWidth(str1) - f.StringWidth("<co=0064FF></co>");
							int width2 = f.StringWidth(str2);
							int width = width1 + 6 + width2;
							g.DrawString2(str1, 120 - width / 2, temp_y, 1);
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString2(str2, 120 + width / 2, temp_y, 4);
						}
					}
					else
					{
						g.DrawString2("効果はありませんでした…。", 120, temp_y, 2);
					}
				}
				temp_y = 184 + 18;
				bool selected_flag = false;
				// The confirm button becomes selectable only once frame_ reaches the last entry of
				// anime_menuProvide.
				if (frame_ >= anime_menuProvide[anime_menuProvide.Length - 1])
				{
					selected_flag = true;
				}
				Draw_btmMsg(g, "了解", temp_y - 2, selected_flag, selected_flag);
				// The sub-window effect is drawn last so it lies on top of the whole event panel.
				apdat_.DrawEffectSubWin(g);
			}
			// メニュー・食材説明
			else if (type_ == TYPE_MENU_EXPLAIN || type_ == TYPE_FOOD_EXPLAIN)
			{
				apdat_.DrawWindow(g, MyFormBase.WIDTH - 18, 140, 0, "説明");
				apdat_.DrawBox(g, 12, 87, MyFormBase.WIDTH - 12, 172);
				int temp_x = 0;
				int temp_y = 0;
				temp_y = 81;
				if (type_ == TYPE_MENU_EXPLAIN)
				{
					// value1_ indexes menu_ for a menu explanation, or food_ for a food
					// explanation.
					Menu menu = apdat_.menu_[value1_];
					string menustr = menu.name_;
					int width = 18 + f.StringWidth(menustr);
					g.DrawImage(apdat_.resCom_.img[112], 120 - width / 2, temp_y,
						menu.icon_ % 15 * 16, menu.icon_ / 15 * 16, 16, 16);
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(menustr, 120 - width / 2 + 16 + 2, temp_y + 2);
				}
				else
				{
					Food food = apdat_.food_[value1_];
					string foodstr = food.name_;
					int width = 18 + f.StringWidth(foodstr);
					g.DrawImage(apdat_.resCom_.img[111], 120 - width / 2, temp_y,
						food.icon_ % 15 * 16, food.icon_ / 15 * 16, 16, 16);
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(foodstr, 120 - width / 2 + 16 + 2, temp_y + 2);
				}
				// This uses the same clerk pair as the store summary, so clerks must hold entries
				// at subWin_topClerkId and the one after it.
				ClerkData clerk1 = apdat_.clerkData_[((JInteger)p_data.clerks.ElementAt(p_data.subWin_topClerkId)).IntValue()];
				ClerkData clerk2 = apdat_.clerkData_[((JInteger)p_data.clerks.ElementAt(p_data.subWin_topClerkId + 1)).IntValue()];
				g.ClipRect(0, temp_y - 5, 240, 23, true);
				HumanManager.Draw_clerk(g, tempDisp_human, 36, temp_y + 26,
					clerk1.id_, 13, 1, clerk1.jobInfo_, false, clerk1.job_);
				HumanManager.Draw_clerk(g, tempDisp_human, 204, temp_y + 26,
					clerk2.id_, 13, 2, clerk2.jobInfo_, false, clerk2.job_);
				g.PopClip();
				temp_x = ENEXPLAIN_POS[0];
				temp_y = ENEXPLAIN_POS[1];
				int w = ENEXPLAIN_POS[2];
				int h = ENEXPLAIN_POS[3];
				// textLay_ is drawn at the ENEXPLAIN_POS origin offset by (2, 4); the confirm
				// button below is always drawn as selectable.
				textLay_.Draw(g, temp_x + 2, temp_y + 4);
				Draw_btmMsg(g, "確認", 185, true, true);
			}
		}
	}// class
}
