/*
 * Draws the body of the sub-window picked by type_. The cases are the menu strengthening result
 * with animated value changes, the food and chef pick lists, the per-store menu grid with its
 * action popup, the two management plan screens and the table info panel; any other type goes to
 * DrawTableAndFoodSearchWindows. Each branch reads master tables on apdat_, store state on p_data
 * and static selection fields on data.Menu and data.PlayerData. It draws with g and registers
 * touch areas through GameView.AddTouch in the same pass, so tap regions follow what is on screen.
 * Animation is timed by frame_ against the anime_strenFinish thresholds, and lists use
 * scrollValue_ as the first visible entry and select_ as the highlighted one. Every PushFontSize
 * is matched by BackFontSize and every ClipRect by PopClip, and that pairing must be kept when
 * editing.
 */
using java.lang;
using kairo.unity.ui;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// Some branches return before their lower part is drawn when the data they depend on is
		/// absent: a target menu, a plan list entry or a furniture set.
		/// </summary>
		private void DrawMenuStrengthenAndStudyWindows(Graphics g)
		{
			// Font taken once at entry and used below to measure the popup numbers and the
			// compatibility text when centring them.
			Font font = g.GetFont(null);
			// Menu strengthening result. page_ 0 plays the comparison animation of the current
			// menu against the strengthened copy, and page_ 1 shows the element graph with the
			// eight parameter values.
			if (this.type_ == TYPE_MENUSTREN_UP)
			{
				string tit;
				int x;
				int y;
				int baseX;
				int baseY;
				// Japanese builds use the literal title, while other languages take the halfwidth
				// form through LT.
				if (MyFormBase.Jp())
				{
					tit = "メニュー";
				}
				else
				{
					tit = MyFormBase.LT("ﾒﾆｭｰ");
				}
				base.apdat_.DrawWindow(g, 215 + 7, 160 + 23, 0, tit);
				// The food comes from the static menuStren_foodId. The menu is the one in slot
				// menuSet_index of store menuSet_storeIndex, and MENUSET_TOPINDEX stands for an
				// empty slot.
				data.Food food = base.apdat_.food_[data.Menu.menuStren_foodId];
				data.Menu menu = null;
				int menuIndex = this.p_data.now_store[data.Menu.menuSet_storeIndex].menu_set[data.Menu.menuSet_index];
				if (menuIndex != MENUSET_TOPINDEX)
				{
					menu = base.apdat_.menu_[menuIndex];
				}
				// Each difference is the strengthened copy PlayerData.menu_stren minus the current
				// menu. Taste and charm are stored scaled by 1000 and each side is truncated
				// before subtracting, so old 12999 against new 15000 gives 15 - 12 = 3.
				int priceDiff = data.PlayerData.menu_stren.GetMenuPrice() - menu.GetMenuPrice();
				int tasteDiff = data.PlayerData.menu_stren.menu_taste_ / 1000 - menu.menu_taste_ / 1000;
				int charmDiff = data.PlayerData.menu_stren.menu_charm_ / 1000 - menu.menu_charm_ / 1000;
				// Compatibility is indexed first by menu id and then by food id. Values 0 and 1
				// keep the characters in colour, and values 0 and 4 add the expression sprite
				// after threshold [6].
				int compatibility = data.Menu.COMPATIBILITY_MENUFOOD[menu.id_][food.id_];
				if (this.page_ == 0)
				{
					base.apdat_.DrawBox(g, 15, 50, 224, 194);
					g.DrawImage(base.apdat_.resCom_.img[73], 73f, 65f);
					// Until anime_strenFinish[0] the food falls onto the menu and a puff plays.
					// After that only the static menu icon and its stars remain.
					if (this.frame_ < this.anime_strenFinish[0])
					{
						// Icons are cells of a 15-column sheet of 16x16 tiles; icon_ 17 reads the
						// tile at column 2, row 1, which is source (32, 16).
						g.DrawImage(base.apdat_.resCom_.img[112], 112f, 80f, menu.icon_ % 15 * 16, menu.icon_ / 15 * 16, 16, 16);
						this.Draw_star(g, 131, 82, menu.rank_, 6);
						if (this.frame_ >= 5)
						{
							if (this.frame_ < 25)
							{
								int fallFrame = this.frame_ - 5;
								// Frames 5 to 24 give fallFrame 0 to 19, which RateConvert turns
								// into a y within 64 to 96. The icon is drawn 16 px above that y.
								y = game.GameUtil.RateConvert(fallFrame, 0, 19, 64, 96, true);
								g.DrawImage(base.apdat_.resCom_.img[111], 112f, (float)(y - 16), food.icon_ % 15 * 16, food.icon_ / 15 * 16, 16, 16);
							}
							else if (this.frame_ < 49)
							{
								// For frames 25 to 48 this cycles pattern through 0, 1 and 2.
								// Frame 25 gives (40 % 8) * 3 / 8 = 0, frame 28 gives 9 / 8 = 1
								// and frame 31 gives 18 / 8 = 2.
								int pattern = (this.frame_ - 5 + 20) % 8 * 3 / 8;
								base.apdat_.DrawSeb(g, 120, 88, base.apdat_.resCom_.seb[66], base.apdat_.resCom_.img[84], pattern);
							}
						}
					}
					else
					{
						g.DrawImage(base.apdat_.resCom_.img[112], 112f, 80f, menu.icon_ % 15 * 16, menu.icon_ / 15 * 16, 16, 16);
						this.Draw_star(g, 131, 82, menu.rank_, 6);
					}
					g.SetColor(SC_WINDOW_BLACK);
					if (MyFormBase.Jp())
					{
						g.DrawString(menu.name_, 119f, 101f, 2);
					}
					else
					{
						MyFormBase.PushFontSize(g, 10);
						g.DrawString(menu.name_, 119f, 101f, 2);
						MyFormBase.BackFontSize(g);
					}

					// The characters are drawn with gray true unless compatibility is 0 or 1, or
					// none of price, taste and charm changed.
					bool gray = true;
					if (compatibility == 0 || compatibility == 1)
					{
						gray = false;
					}
					else if (priceDiff == 0 && tasteDiff == 0 && charmDiff == 0)
					{
						gray = false;
					}
					y = 132;
					int[] charaX = new int[]
					{
						48,
						192
					};
					for (int i = 0; i < charaX.Length; i++)
					{
						int delay = 0;
						// Before threshold [6] both characters get -1 as frame and true as the
						// last argument. After it they get the frames elapsed since [6] and the
						// gray result.
						if (this.frame_ < this.anime_strenFinish[6])
						{
							this.p_data.Draw_miniChara(g, charaX[i], y, -1, i % 2, true);
						}
						else if (!gray || (priceDiff == 0 && tasteDiff == 0 && charmDiff == 0))
						{
							this.p_data.Draw_miniChara(g, charaX[i], y, this.frame_ - this.anime_strenFinish[6], i % 2, gray);
						}
						else
						{
							this.p_data.Draw_miniChara(g, charaX[i], y, this.frame_ - this.anime_strenFinish[6] - delay, i % 2, gray);
						}
					}
					if (this.frame_ >= this.anime_strenFinish[6])
					{
						// Compatibility 4 uses sprite pattern 0 and compatibility 0 uses pattern
						// 1; other values draw no expression.
						if (compatibility == 4 || compatibility == 0)
						{
							int expression = 1;
							if (compatibility == 4)
							{
								expression = 0;
							}
							// Pushes the sprite down by 2 px for 4 of every 19 frames.
							int blink = this.frame_ % 19;
							if (blink < 4)
							{
								y = 2;
							}
							else
							{
								y = 0;
							}
							base.apdat_.DrawSeb(g, 120, 73 + y, base.apdat_.resCom_.seb[68], base.apdat_.resCom_.img[89], expression);
						}
					}
					// Three label rows 19 px apart at y 142, 161 and 180. Each row has a 56 px
					// light-blue label cell on the left and a 57 px orange grade cell starting at
					// x + 130.
					for (int j = 0; j < 3; j++)
					{
						x = 26;
						y = 142 + j * 19;
						g.SetColor(Graphics.GetColorOfRGB(233, 233, 232));
						g.DrawRect((float)x, (float)y, 187f, 16f);
						g.SetColor(Graphics.GetColorOfRGB(191, 239, 243));
						g.FillRect((float)(x + 1), (float)(y + 1), 56f, 15f);
						g.SetColor(Graphics.GetColorOfRGB(233, 233, 232));
						g.DrawLine(x + 1 + 56, y, x + 1 + 56, y + 15, 1f);
						g.SetColor(Graphics.GetColorOfRGB(233, 233, 232));
						g.DrawLine((float)(x + 1 + 128), (float)y, (float)(x + 1 + 128), (float)(y + 15), 1f);
						g.SetColor(Graphics.GetColorOfRGB(238, 172, 67));
						g.FillRect((float)(x + 1 + 128 + 1), (float)(y + 1), 57f, 15f);
						g.SetColor(SC_WINDOW_BLUE);
						if (MyFormBase.Jp())
						{
							if (j == 0)
							{
								g.DrawString("販売価格", (float)(x + 30), (float)(y + 3), 2);
							}
							else if (j == 1)
							{
								g.DrawString("味", (float)(x + 30), (float)(y + 3), 2);
							}
							else if (j == 2)
							{
								g.DrawString("魅力", (float)(x + 30), (float)(y + 3), 2);
							}
						}
						else
						{
							// Other languages draw the labels at size 10 and 1 px lower.
							int textOffset = 1;
							MyFormBase.PushFontSize(g, 10);
							if (j == 0)
							{
								g.DrawString("販売価格", (float)(x + 30), (float)(y + 3 + textOffset), 2);
							}
							else if (j == 1)
							{
								g.DrawString("味", (float)(x + 30), (float)(y + 3 + textOffset), 2);
							}
							else if (j == 2)
							{
								g.DrawString("魅力", (float)(x + 30), (float)(y + 3 + textOffset), 2);
							}
							MyFormBase.BackFontSize(g);
						}
					}
					// Grade sprites sit at x 186, one per row, 19 px apart.
					baseX = 50;
					baseY = 145;
					x = baseX + 136;
					y = baseY;
					// Grades go through three phases. Before [5] they show the current menu, from
					// [5] to [6] the changed ones move, and from [6] on they show the strengthened
					// values.
					if (this.frame_ < this.anime_strenFinish[5])
					{
						int grade = data.Menu.GetPriceGrade(menu.GetMenuPrice());
						base.apdat_.DrawSeb(g, x, y + 12, base.apdat_.resCom_.seb[43], base.apdat_.resCom_.img[55], grade);
						grade = data.Menu.GetMenuPGrade(menu.menu_taste_);
						base.apdat_.DrawSeb(g, x, y + 12 + 19, base.apdat_.resCom_.seb[43], base.apdat_.resCom_.img[55], grade);
						grade = data.Menu.GetMenuPGrade(menu.menu_charm_);
						base.apdat_.DrawSeb(g, x, y + 12 + 38, base.apdat_.resCom_.seb[43], base.apdat_.resCom_.img[55], grade);
					}
					else if (this.frame_ < this.anime_strenFinish[6])
					{
						// ofsY runs from 24 down to 12 between [5] and [6]-15. Drawing into a 12
						// px tall clip per row lets a grade that changed slide up into its cell,
						// while a grade that did not change is drawn fixed at offset 12.
						int ofsY = game.GameUtil.RateConvert(this.frame_, this.anime_strenFinish[5], this.anime_strenFinish[6] - 15, 24, 12, true);
						g.ClipRect((float)(x - 10), (float)y, 20f, 12f, true);
						int grade2;
						// menu price plus priceDiff is the strengthened price. For taste and
						// charm, adding diff * 1000 keeps the old thousandths, so 12999 with diff
						// 3 is graded as 15999.
						grade2 = data.Menu.GetPriceGrade(menu.GetMenuPrice() + priceDiff);
						if (grade2 != data.Menu.GetPriceGrade(menu.GetMenuPrice()))
						{
							base.apdat_.DrawSeb(g, x, y + ofsY, base.apdat_.resCom_.seb[43], base.apdat_.resCom_.img[55], grade2);
						}
						else
						{
							base.apdat_.DrawSeb(g, x, y + 12, base.apdat_.resCom_.seb[43], base.apdat_.resCom_.img[55], grade2);
						}
						g.PopClip();
						g.ClipRect((float)(x - 10), (float)(y + 19), 20f, 12f, true);
						grade2 = data.Menu.GetMenuPGrade(menu.menu_taste_ + tasteDiff * 1000);
						if (grade2 != data.Menu.GetMenuPGrade(menu.menu_taste_))
						{
							base.apdat_.DrawSeb(g, x, y + 19 + ofsY, base.apdat_.resCom_.seb[43], base.apdat_.resCom_.img[55], grade2);
						}
						else
						{
							base.apdat_.DrawSeb(g, x, y + 19 + 12, base.apdat_.resCom_.seb[43], base.apdat_.resCom_.img[55], grade2);
						}
						g.PopClip();
						g.ClipRect(x - 10, y + 38, 20f, 12f, true);
						grade2 = data.Menu.GetMenuPGrade(menu.menu_charm_ + charmDiff * 1000);
						if (grade2 != data.Menu.GetMenuPGrade(menu.menu_charm_))
						{
							base.apdat_.DrawSeb(g, x, y + 38 + ofsY, base.apdat_.resCom_.seb[43], base.apdat_.resCom_.img[55], grade2);
						}
						else
						{
							base.apdat_.DrawSeb(g, x, y + 38 + 12, base.apdat_.resCom_.seb[43], base.apdat_.resCom_.img[55], grade2);
						}
						g.PopClip();
					}
					else
					{
						int grade3;
						grade3 = data.Menu.GetPriceGrade(menu.GetMenuPrice() + priceDiff);
						base.apdat_.DrawSeb(g, x, y + 12, base.apdat_.resCom_.seb[43], base.apdat_.resCom_.img[55], grade3);
						grade3 = data.Menu.GetMenuPGrade(menu.menu_taste_ + tasteDiff * 1000);
						base.apdat_.DrawSeb(g, x, y + 12 + 19, base.apdat_.resCom_.seb[43], base.apdat_.resCom_.img[55], grade3);
						grade3 = data.Menu.GetMenuPGrade(menu.menu_charm_ + charmDiff * 1000);
						base.apdat_.DrawSeb(g, x, y + 12 + 38, base.apdat_.resCom_.seb[43], base.apdat_.resCom_.img[55], grade3);
					}
					x = baseX + 95;
					y = baseY + 19;
					// Taste and charm numbers show the old whole values before [2]. They count
					// toward the new ones between [2] and [3]-10, and show the new values after
					// [3].
					if (this.frame_ < this.anime_strenFinish[2])
					{
						base.apdat_.DrawNumImage(g, 6, (long)(menu.menu_taste_ / 1000), x, y, 0, 4);
						base.apdat_.DrawNumImage(g, 6, (long)(menu.menu_charm_ / 1000), x, y + 19, 0, 4);
					}
					else if (this.frame_ < this.anime_strenFinish[3])
					{
						int taste = game.GameUtil.RateConvert(this.frame_, this.anime_strenFinish[2], this.anime_strenFinish[3] - 10, menu.menu_taste_ / 1000, menu.menu_taste_ / 1000 + tasteDiff, true);
						int charm = game.GameUtil.RateConvert(this.frame_, this.anime_strenFinish[2], this.anime_strenFinish[3] - 10, menu.menu_charm_ / 1000, menu.menu_charm_ / 1000 + charmDiff, true);
						base.apdat_.DrawNumImage(g, 6, (long)taste, x, y, 0, 4);
						base.apdat_.DrawNumImage(g, 6, (long)charm, x, y + 19, 0, 4);
					}
					else
					{
						base.apdat_.DrawNumImage(g, 6, (long)(menu.menu_taste_ / 1000 + tasteDiff), x, y, 0, 4);
						base.apdat_.DrawNumImage(g, 6, (long)(menu.menu_charm_ / 1000 + charmDiff), x, y + 19, 0, 4);
					}

					x = baseX + 96;
					y = baseY;
					// Japanese prints the price with commas plus a currency sprite. Other
					// languages use DrawMoney_en shifted 8 px right, with the same three timing
					// phases.
					if (MyFormBase.Jp())
					{
						if (this.frame_ < this.anime_strenFinish[2])
						{
							base.apdat_.DrawNumImageComma(g, 6, menu.GetMenuPrice(), x - 9, y, 0, 1, 4);
						}
						else if (this.frame_ < this.anime_strenFinish[3])
						{
							int price = game.GameUtil.RateConvert(this.frame_, this.anime_strenFinish[2], this.anime_strenFinish[3] - 10, menu.GetMenuPrice(), data.PlayerData.menu_stren.GetMenuPrice(), true);
							base.apdat_.DrawNumImageComma(g, 6, price, x - 9, y, 0, 1, 4);
						}
						else
						{
							base.apdat_.DrawNumImageComma(g, 6, data.PlayerData.menu_stren.GetMenuPrice(), x - 9, y, 0, 1, 4);
						}
						base.apdat_.DrawSeb(g, x - 9, y, base.apdat_.resCom_.seb[6], base.apdat_.resCom_.img[13], 12);
					}
					else if (this.frame_ < this.anime_strenFinish[2])
					{
						base.apdat_.DrawMoney_en(g, 6, (long)menu.GetMenuPrice(), x - 9 + 8, y, 0, 0, 4);
					}
					else if (this.frame_ < this.anime_strenFinish[3])
					{
						int price2 = game.GameUtil.RateConvert(this.frame_, this.anime_strenFinish[2], this.anime_strenFinish[3] - 10, menu.GetMenuPrice(), data.PlayerData.menu_stren.GetMenuPrice(), true);
						base.apdat_.DrawMoney_en(g, 6, (long)price2, x - 9 + 8, y, 0, 0, 4);
					}
					else
					{
						base.apdat_.DrawMoney_en(g, 6, (long)data.PlayerData.menu_stren.GetMenuPrice(), x - 9 + 8, y, 0, 0, 4);
					}
					// Once [0] has passed, the three differences appear as popups that jump over
					// 12 frames. Their starts are staggered 10 frames apart: price at [0], taste
					// at [0]+10 and charm at [0]+20.
					if (this.frame_ >= this.anime_strenFinish[0])
					{
						int width = 0;
						int duration = 12;
						// Velocity and acceleration are worked out for a jump that stops at half
						// the duration. They are used in thousandths of a pixel.
						int velocity = (int)game.GameUtil.SetVStop(-5000f, duration / 2);
						int accel = (int)game.GameUtil.SetAStop(-5000f, duration / 2);
						x = 163;
						int elapsed = this.frame_ - this.anime_strenFinish[0];
						// Once elapsed reaches the duration it is reset to 0, so the popup stays
						// at its base row after the jump. Before its start elapsed is negative and
						// nothing is drawn.
						if (elapsed >= duration)
						{
							elapsed = 0;
						}
						if (elapsed >= 0)
						{
							// The displacement after elapsed frames is v*t + a*t(t+1)/2 in
							// thousandths of a pixel; the division by 1000 turns it into pixels
							// added to the row's base y.
							int offset = velocity * elapsed + accel * elapsed * (elapsed + 1) / 2;
							y = 145 + offset / 1000;
							// The width is estimated so the popup centres on x 163. For a negative
							// value the string includes '-', but only the absolute value is drawn
							// next to a separate sign sprite, so 8 px are taken off.
							width = font.StringWidth(JString.ValueOf(priceDiff)) + 9;
							if (priceDiff < 0)
							{
								width -= 8;
							}
							if (MyFormBase.Jp())
							{
								if (priceDiff >= 0)
								{
									base.apdat_.DrawNumImage(g, 6, (long)priceDiff, x - width / 2 + 10, y, 0, 1);
									base.apdat_.DrawSeb(g, x - width / 2, y, base.apdat_.resCom_.seb[6], base.apdat_.resCom_.img[13], 14);
								}
								else
								{
									// Negative differences use number colour 12 with sprite 11
									// from sheet 12, while positive ones use colour 6 with sprite
									// 14.
									base.apdat_.DrawNumImage(g, 12, (long)(-priceDiff), x - width / 2 + 10, y, 0, 1);
									base.apdat_.DrawSeb(g, x - width / 2, y, base.apdat_.resCom_.seb[12], base.apdat_.resCom_.img[18], 11);
								}
							}
							else
							{
								int shownDiff = priceDiff;
								// When save flag ints[14] is 1, the value is divided by 100 only
								// for the width estimate; DrawMoney_en still gets the full
								// difference. A priceDiff of 1250 gives 12, so the width is 10 +
								// 2*8 = 26.
								bool flag = main.AppData.GetInstance().sysSave_.ints[14] == 1;
								if (flag)
								{
									shownDiff /= 100;
								}
								width = 10 + StringEx.Length(JString.ValueOf(shownDiff)) * 8;
								int shift = 2;
								if (priceDiff >= 0)
								{
									base.apdat_.DrawMoney_en(g, 6, (long)priceDiff, x - width / 2 + 10 + shift, y, 0, 0, 1, false);
									base.apdat_.DrawSeb(g, x - width / 2 + shift, y, base.apdat_.resCom_.seb[6], base.apdat_.resCom_.img[13], 14);
								}
								else
								{
									base.apdat_.DrawMoney_en(g, 15, (long)(-priceDiff), x - width / 2 + 10 + shift, y, 0, 0, 1, false);
									base.apdat_.DrawSeb(g, x - width / 2 + shift, y, base.apdat_.resCom_.seb[15], base.apdat_.resCom_.img[21], 15);
								}
							}
						}
						// The taste popup follows the same jump on row y 164, starting 10 frames
						// after the price popup.
						elapsed = this.frame_ - this.anime_strenFinish[0] - 10;
						if (elapsed >= duration)
						{
							elapsed = 0;
						}
						if (elapsed >= 0)
						{
							int offset2 = velocity * elapsed + accel * elapsed * (elapsed + 1) / 2;
							y = 164 + offset2 / 1000;
							width = font.StringWidth(JString.ValueOf(tasteDiff)) + 9;
							if (tasteDiff < 0)
							{
								width -= 8;
							}
							if (tasteDiff >= 0)
							{
								base.apdat_.DrawNumImage(g, 6, (long)tasteDiff, x - width / 2 + 10, y, 0, 1);
								base.apdat_.DrawSeb(g, x - width / 2, y, base.apdat_.resCom_.seb[6], base.apdat_.resCom_.img[13], 14);
							}
							else
							{
								base.apdat_.DrawNumImage(g, 12, (long)(-tasteDiff), x - width / 2 + 10, y, 0, 1);
								base.apdat_.DrawSeb(g, x - width / 2, y, base.apdat_.resCom_.seb[12], base.apdat_.resCom_.img[18], 11);
							}
						}
						// The charm popup uses row y 183 and starts 20 frames after the price
						// popup.
						elapsed = this.frame_ - this.anime_strenFinish[0] - 20;
						if (elapsed >= duration)
						{
							elapsed = 0;
						}
						if (elapsed >= 0)
						{
							int offset3 = velocity * elapsed + accel * elapsed * (elapsed + 1) / 2;
							y = 183 + offset3 / 1000;
							width = font.StringWidth(JString.ValueOf(charmDiff)) + 9;
							if (charmDiff < 0)
							{
								width -= 8;
							}
							if (charmDiff >= 0)
							{
								base.apdat_.DrawNumImage(g, 6, (long)charmDiff, x - width / 2 + 10, y, 0, 1);
								base.apdat_.DrawSeb(g, x - width / 2, y, base.apdat_.resCom_.seb[6], base.apdat_.resCom_.img[13], 14);
							}
							else
							{
								base.apdat_.DrawNumImage(g, 12, (long)(-charmDiff), x - width / 2 + 10, y, 0, 1);
								base.apdat_.DrawSeb(g, x - width / 2, y, base.apdat_.resCom_.seb[12], base.apdat_.resCom_.img[18], 11);
							}
						}
					}
				}
				else if (this.page_ == 1)
				{
					// Page 1 draws the element graph from mdev_graphParam1 and mdev_graphParam2 on
					// the left, timed by frame2_. On the right it lists the eight v_param_ values
					// of the strengthened menu.
					base.apdat_.DrawBox(g, 14, 71, 134, 186);
					x = -2;
					y = 11;
					this.DrawGraph_menuElement(g, x, y, data.PlayerData.mdev_graphParam1, data.PlayerData.mdev_graphParam2, this.frame2_);
					surface.GameView.AddTouch(g, 32, 19, 129, base.apdat_.resCom_.seb[28], 3, 851968, kairo.unity.surface.TouchOption.Create().Margin(50, 30, 30, 30));
					base.apdat_.DrawBox(g, 136, 71, 227, 186);
					x = 144;
					y = 86;
					int[] v_param_ = data.PlayerData.menu_stren.v_param_;
					for (int k = 0; k < 8; k++)
					{
						// Rows are 14 px apart starting at y 86, with a label sprite k in front of
						// each value.
						int rowY = y + 14 * k;
						base.apdat_.DrawSeb(g, x - 2, rowY, base.apdat_.resCom_.seb[57], base.apdat_.resCom_.img[82], k);
						g.SetColor(SC_WINDOW_BLACK);
						int numColor = 0;
						// The value colour is 6 when graphParam2 is above graphParam1 at that
						// index, 14 when they are equal and 12 when it is below.
						if (data.PlayerData.mdev_graphParam2[k] > data.PlayerData.mdev_graphParam1[k])
						{
							numColor = 6;
						}
						else if (data.PlayerData.mdev_graphParam2[k] == data.PlayerData.mdev_graphParam1[k])
						{
							numColor = 14;
						}
						else
						{
							numColor = 12;
						}
						base.apdat_.DrawNumImage(g, numColor, v_param_[k], x + 77, rowY + 1, 0, 4);
						g.SetColor(Graphics.GetColorOfRGB(225, 222, 255));
						g.DrawRect((float)(x - 6), (float)(rowY - 1), 85f, 13f);
					}
				}
				// The confirm prompt is active only once frame_ reaches [6], after every animated
				// part has settled.
				y = 209;
				bool draw_sel = false;
				if (this.frame_ >= this.anime_strenFinish[6])
				{
					draw_sel = true;
				}
				Draw_btmMsg(g, "了解", y - 2, draw_sel, draw_sel);
				// Effects are drawn last so they appear over the window contents.
				base.apdat_.DrawEffectSubWin(g);
			}
			else if (this.type_ == TYPE_MDEV_FOOD_SELECT || this.type_ == TYPE_MENUSTREN_FOODSELECT)
			{
				// Food pick list for menu development or strengthening. page_ selects a category
				// page and subwin_disp[page_] holds the food ids of that page, where -1 is the
				// entry that removes the food.
				int winAddH = 1;
				// LT receives both placeholder values joined by a tab, here the page number page_
				// + 1 and the page count.
				base.apdat_.DrawWindow(g, 217, 160 + winAddH, 0, MyFormBase.LT("食材 <0>/<1>", "" + (this.page_ + 1) + "\t" + data.Menu.subwin_disp.Length));
				// The page arrows move outward by frame_ % 20 / 5, which is 0 to 3 px over a 20
				// frame cycle.
				surface.GameView.AddTouch(g, 1, 49 - this.frame_ % 20 / 5, 8 + (240 - (160 + winAddH)) / 2 + 12, this.apdat_.resCom_.seb[28], 3, 16);
				surface.GameView.AddTouch(g, 1, 188 + this.frame_ % 20 / 5, 8 + (240 - (160 + winAddH)) / 2 + 12, this.apdat_.resCom_.seb[28], 0, 18);
				// winAddH / 2 is 0 in integer division for winAddH 1, so these y offsets do not
				// change the layout.
				base.apdat_.DrawBox(g, 20, 75 - winAddH / 2, 221, 75 - winAddH / 2 + 106);
				int listX;
				int textY = 74 - winAddH / 2;
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(data.Menu.CATEGORY_F_NAME[data.Menu.subwin_categoryId[this.page_]], 30f, (float)textY, 1);
				g.SetColor(Graphics.GetColorOfRGB(203, 172, 127));
				g.DrawString(MyFormBase.LT("全 <0>種", (long)data.Menu.subwin_disp[this.page_].Size()), 173f, (float)textY);
				textY = 196 - winAddH / 2;
				data.Menu targetMenu = null;
				// Development uses the menu picked for development. Strengthening uses the menu in
				// the selected store slot, and stays null for an empty slot.
				if (this.type_ == TYPE_MDEV_FOOD_SELECT)
				{
					targetMenu = data.PlayerData.menuDev_selectMenu;
				}
				else if (this.type_ == TYPE_MENUSTREN_FOODSELECT)
				{
					int setIndex = this.p_data.now_store[data.Menu.menuSet_storeIndex].menu_set[data.Menu.menuSet_index];
					if (setIndex != MENUSET_TOPINDEX)
					{
						targetMenu = base.apdat_.menu_[setIndex];
					}
				}
				// Without a target menu only the frame, header and arrows are drawn.
				if (targetMenu == null)
				{
					return;
				}
				// The selected entry drives the compatibility line. A -1 entry shows no
				// compatibility line.
				int foodIndex = ((JInteger)data.Menu.subwin_disp[this.page_].ElementAt(this.select_)).IntValue();
				if (foodIndex == -1)
				{
				}
				else if (MyFormBase.Jp())
				{
					data.Food food2 = base.apdat_.food_[foodIndex];
					g.SetColor(SC_WINDOW_BLACK);
					string text = MyFormBase.LT("<0>との相性：", targetMenu.name_);
					// Compatibility values up to 1, exactly 2 and anything higher each get their
					// own colour tag. DrawString2 reads those tags.
					if (data.Menu.COMPATIBILITY_MENUFOOD[targetMenu.id_][food2.id_] <= 1)
					{
						text = text + "<co=FF6419>" + data.Menu.MATCH_STR[data.Menu.COMPATIBILITY_MENUFOOD[targetMenu.id_][food2.id_]] + "</co>";
					}
					else if (data.Menu.COMPATIBILITY_MENUFOOD[targetMenu.id_][food2.id_] == 2)
					{
						text = text + "<co=5C331F>" + data.Menu.MATCH_STR[data.Menu.COMPATIBILITY_MENUFOOD[targetMenu.id_][food2.id_]] + "</co>";
					}
					else
					{
						text = text + "<co=0064FF>" + data.Menu.MATCH_STR[data.Menu.COMPATIBILITY_MENUFOOD[targetMenu.id_][food2.id_]] + "</co>";
					}
					g.DrawString2(text, 120f, (float)textY, 2);
				}
				else
				{
					MyFormBase.PushFontSize(g, 10);
					int lineOffset = 1;
					data.Food food3 = base.apdat_.food_[foodIndex];
					g.SetColor(SC_WINDOW_BLACK);
					string text2 = MyFormBase.LT("<0>との相性：", targetMenu.name_);
					// The width of the tags is taken off using a tag pair of the same character
					// count. The label and the match word are then drawn at the two ends of a span
					// of totalWidth centred on x 120.
					int labelWidth = font.StringWidth(text2);
					string text3 = string.Empty;
					if (data.Menu.COMPATIBILITY_MENUFOOD[targetMenu.id_][food3.id_] <= 1)
					{
						text3 = "<co=FF6419>" + MyFormBase.LT(data.Menu.MATCH_STR[data.Menu.COMPATIBILITY_MENUFOOD[targetMenu.id_][food3.id_]]) + "</co>";
					}
					else if (data.Menu.COMPATIBILITY_MENUFOOD[targetMenu.id_][food3.id_] == 2)
					{
						text3 = "<co=5C331F>" + MyFormBase.LT(data.Menu.MATCH_STR[data.Menu.COMPATIBILITY_MENUFOOD[targetMenu.id_][food3.id_]]) + "</co>";
					}
					else
					{
						text3 = "<co=0064FF>" + MyFormBase.LT(data.Menu.MATCH_STR[data.Menu.COMPATIBILITY_MENUFOOD[targetMenu.id_][food3.id_]]) + "</co>";
					}
					int matchWidth = font.StringWidth(text3) - font.StringWidth("<co=FF6419></co>");
					int totalWidth = labelWidth + matchWidth;
					g.DrawString2(text2, (float)(120 - totalWidth / 2), (float)(textY + lineOffset), 1);
					g.DrawString2(text3, (float)(120 + totalWidth / 2), (float)(textY + lineOffset), 4);
					MyFormBase.BackFontSize(g);
				}
				listX = 30;
				textY = 91 - winAddH / 2;
				{
					// Only six rows are shown. Entries before scrollValue_ are skipped and the
					// loop stops at the seventh visible row, so scrollValue_ 3 shows entries 3 to
					// 8 at y 91 to 171.
					for (int l = 0; l < data.Menu.subwin_disp[this.page_].Size(); l++)
					{
						int row = l - this.scrollValue_;
						if (row >= 0)
						{
							if (row >= 6)
							{
								break;
							}
							int rowY = textY + 16 * row;
							int foodId = ((JInteger)data.Menu.subwin_disp[this.page_].ElementAt(l)).IntValue();
							if (foodId == -1)
							{
								if (l == this.select_)
								{
									g.SetColor(SC_WINDOW_SELECT);
									g.FillRect((float)(listX + 19), (float)(rowY + 1), 163f, 16f);
								}
								g.SetColor(SC_WINDOW_BLACK);
								if (MyFormBase.Jp())
								{
									g.DrawString("食材を外す", (float)(listX + 23), (float)(rowY + 3));
								}
								else
								{
									MyFormBase.PushFontSize(g, 10);
									g.DrawString("食材を外す", (float)(listX + 23), (float)(rowY + 3 + 1));
									MyFormBase.BackFontSize(g);
								}
							}
							else
							{
								data.Food food4 = base.apdat_.food_[foodId];
								g.DrawImage(base.apdat_.resCom_.img[111], (float)listX, (float)rowY, food4.icon_ % 15 * 16, food4.icon_ / 15 * 16, 16, 16);
								if (l == this.select_)
								{
									g.SetColor(SC_WINDOW_SELECT);
									g.FillRect((float)(listX + 19), (float)(rowY + 1), 163f, 16f);
								}
								g.SetColor(SC_WINDOW_BLACK);
								// Foods with no stock on hand are named in gray.
								if (food4.haveNum_ <= 0)
								{
									g.SetColor(SC_WINDOW_GRAY);
								}
								if (MyFormBase.Jp())
								{
									g.DrawString(food4.name_, (float)(listX + 23), (float)(rowY + 3));
								}
								else
								{
									MyFormBase.PushFontSize(g, 10);
									g.DrawString(food4.name_, (float)(listX + 23), (float)(rowY + 3 + 1));
									MyFormBase.BackFontSize(g);
								}
								this.Draw_star(g, listX + 109, rowY + 3, food4.star_, 6);
								g.DrawString(MyFormBase.LT("<0>個", (long)food4.haveNum_), (float)(listX + 178), (float)(rowY + 3), 4);
								if (food4.new_)
								{
									g.DrawImage(base.apdat_.resCom_.img[91], listX - 4, rowY + 8);
								}
							}
							// Each row ORs its entry index into the touch value, so every visible
							// row gets a distinct value.
							surface.GameView.AddTouch(g, 11, listX + 19, rowY + 1, 163, 16, 131072 | l, kairo.unity.surface.TouchOption.Create(16).Margin(29, 29, 0, 0));
						}
					}
				}
				listX = 30;
				textY = 91 - winAddH / 2;
				// The scrollbar gets the last index, size - 1, and six visible rows.
				base.apdat_.DrawVerticalScroll2(g, listX + 192, textY - 3, 4, 105, this.scrollValue_, data.Menu.subwin_disp[this.page_].Size() - 1, 6);
				listX = 120;
				textY = 51 - winAddH / 2;
				int arrowSpan = 169;
				// With udArrowCnt 0 the up and down areas are registered as plain 70x30
				// rectangles. Otherwise arrow sprites with enlarged margins are used.
				if (this.udArrowCnt == 0)
				{
					kairo.unity.surface.TouchOption upOption = kairo.unity.surface.TouchOption.Create();
					kairo.unity.surface.TouchOption downOption = kairo.unity.surface.TouchOption.Create();
					surface.GameView.AddTouch(g, 2, listX - 25 - 5, textY, 70, 30, 1376456, upOption);
					surface.GameView.AddTouch(g, 2, listX - 25 - 5, textY + arrowSpan, 70, 30, 1376456, downOption);
				}
				else
				{
					kairo.unity.surface.TouchOption upOption = kairo.unity.surface.TouchOption.Create();
					kairo.unity.surface.TouchOption downOption = kairo.unity.surface.TouchOption.Create();
					surface.GameView.AddTouch(g, 33, listX, textY + 37, this.apdat_.resCom_.seb[28], 0, 17, upOption.Margin(40, 40, 45, 0));
					surface.GameView.AddTouch(g, 33, listX, textY + arrowSpan - 23, this.apdat_.resCom_.seb[28], 1, 19, downOption.Margin(40, 40, -15, 60));
				}
				// Explanation notes are shown for the selected food. The remove entry has none.
				int explainIndex = ((JInteger)data.Menu.subwin_disp[this.page_].ElementAt(this.select_)).IntValue();
				if (explainIndex != -1)
				{
					data.Food explainFood = base.apdat_.food_[explainIndex];
					this.DrawEnExplainNotes(g, null, explainFood);
				}
			}
			else if (this.type_ == TYPE_MDEV_CLERK_SELECT)
			{
				base.apdat_.DrawWindow(g, 217, 185, 0, "シェフ選択");
				base.apdat_.DrawBox(g, 20, 62, 221, 168);
				base.apdat_.DrawBox(g, 20, 170, 221, 211);
				int listX;
				int y = 60;
				g.SetColor(SC_WINDOW_BLACK);
				if (MyFormBase.Jp())
				{
					g.DrawString("料理人", 54f, (float)y);
					g.DrawString("回数", 132f, (float)y);
					g.DrawString("研究", 181f, (float)y);
				}
				else
				{
					int headerOffset = 0;
					MyFormBase.PushFontSize(g, 11);
					g.DrawString("料理人", 54f, (float)(y + headerOffset));
					g.DrawString("回数", 129f, (float)(y + headerOffset));
					g.DrawString("研究", 172f, (float)(y + headerOffset));
					MyFormBase.BackFontSize(g);
				}
				// The list order comes from subwin_disp[0], and select_ indexes that list, not
				// clerkData_ directly.
				int clerkIndex = ((JInteger)data.Menu.subwin_disp[0].ElementAt(this.select_)).IntValue();
				data.ClerkData cd = base.apdat_.clerkData_[clerkIndex];
				y = 187;
				g.SetColor(SC_WINDOW_BLACK);
				TextLayout.Draw(g, cd.job_.name_, 64f, (float)y, 80f, 12f, SC_WINDOW_BLACK, 0, 1);
				int lvOffset = 0;
				// For Simplified Chinese or Thai the Lv label is moved 10 px left.
				if (kairo.unity.util.Language.GetLanguageCode() == "zh-CN" || MyFormBase.TH())
				{
					lvOffset = -10;
				}
				TextLayout.Draw(g, "Lv", (float)(159 + lvOffset), (float)y, 25f, 12f, SC_WINDOW_BLACK, 0, 1);
				base.apdat_.DrawNumImage(g, 3, (long)cd.job_lv_[cd.job_.id_], 174, y, 0, 1);
				int[] disp_v = cd.disp_v;
				// Two stat cells side by side at x 26 and 124; i / 2 is 0 for both, so they share
				// a row.
				for (int i = 0; i < 2; i++)
				{
					int cellX = 26 + i % 2 * 98;
					int cellY = 202 + i / 2 * 21;
					g.SetColor(Graphics.GetColorOfRGB(233, 233, 232));
					g.DrawRect((float)cellX, (float)cellY, 91f, 16f);
					g.SetColor(Graphics.GetColorOfRGB(191, 239, 243));
					g.FillRect((float)(cellX + 1), (float)(cellY + 1), 40f, 15f);
					g.SetColor(Graphics.GetColorOfRGB(233, 233, 232));
					g.DrawLine(cellX + 1 + 40, cellY, cellX + 1 + 40, cellY + 15, 1f);
					g.SetColor(SC_WINDOW_BLUE);
					if (MyFormBase.Jp())
					{
						g.DrawString(data.ClerkData.PARAM_STR[i + 2], (float)(cellX + 1 + 20), (float)(cellY + 3), 2);
					}
					else
					{
						MyFormBase.PushFontSize(g, 10);
						g.DrawString(data.ClerkData.PARAM_STR[i + 2], (float)(cellX + 1 + 20), (float)(cellY + 3 + 1), 2);
						MyFormBase.BackFontSize(g);
					}
					int barWidth = 0;
					if (i == 1)
					{
						// The bar width is at most 49 px. The second stat maps disp_v[3] from the
						// range 3 to 99, and the first maps disp_v[2] from 0 to 999.
						barWidth = game.GameUtil.RateConvert(disp_v[3], 3, 99, 0, 49, true);
					}
					else
					{
						barWidth = game.GameUtil.RateConvert(disp_v[2], 0, 999, 0, 49, true);
					}
					g.SetColor(Graphics.GetColorOfRGB(133, 214, 81));
					g.FillRect(cellX + 42, cellY + 1, barWidth, 15f);
					g.SetColor(Graphics.GetColorOfRGB(92, 51, 51));
					g.DrawString(string.Empty + disp_v[i + 2], cellX + 68, cellY + 3, 2);
				}
				listX = 24;
				y = 78;
				{
					// Same six-row window as the food list, but rows are 17 px apart from y 78.
					for (int j = 0; j < data.Menu.subwin_disp[0].Size(); j++)
					{
						int row = j - this.scrollValue_;
						if (row >= 0)
						{
							if (row >= 6)
							{
								break;
							}
							int rowY = y + 17 * row;
							if (j == this.select_)
							{
								g.SetColor(SC_WINDOW_SELECT);
								g.FillRect((float)listX, (float)rowY, 190f, 16f);
							}
							surface.GameView.AddTouch(g, 11, listX, rowY, 190, 16, 131072 | j, kairo.unity.surface.TouchOption.Create(16).Margin(29, 29, 0, 0));
							int clerkId = ((JInteger)data.Menu.subwin_disp[0].ElementAt(j)).IntValue();
							data.ClerkData clerkData = base.apdat_.clerkData_[clerkId];
							// The clerk is drawn 27 px below the row top, and the 16x16 clip shows
							// only that part of the drawing inside the icon cell.
							g.ClipRect((float)(listX + 3), (float)rowY, 16f, 16f, true);
							game.HumanManager.Draw_clerk(g, tempDisp_human, listX + 11, rowY + 27, clerkData.id_, 13, 1, clerkData.jobInfo_, false, clerkData.job_);
							g.PopClip();
							g.SetColor(SC_WINDOW_BLACK);
							if (MyFormBase.Jp())
							{
								g.DrawString(clerkData.name_, (float)(listX + 25), (float)(rowY + 2));
							}
							else
							{
								MyFormBase.PushFontSize(g, 10);
								g.DrawString(clerkData.name_, (float)(listX + 25 - 2), (float)(rowY + 2 + 1));
								MyFormBase.BackFontSize(g);
							}
							// Columns show the study count and disp_v[3], at the x positions of
							// the column separators drawn below.
							base.apdat_.DrawNumImage(g, 6, (long)clerkData.study_num_, listX + 125, rowY + 5, 0, 4);
							int studyLevel = clerkData.disp_v[3];
							base.apdat_.DrawNumImage(g, 3, (long)studyLevel, listX + 178, rowY + 2, 0, 4);
						}
					}
				}
				g.SetColor(Graphics.GetColorOfRGB(234, 207, 188));
				g.DrawLine(123f, 75f, 123f, 177f, 1f);
				g.DrawLine(165f, 75f, 165f, 177f, 1f);
				listX = 24;
				y = 78;
				base.apdat_.DrawVerticalScroll2(g, listX + 198, y - 3, 4, 105, this.scrollValue_, data.Menu.subwin_disp[0].Size() - 1, 6);
				listX = 120;
				y = 37;
				int arrowSpan = 192;
				if (this.udArrowCnt == 0)
				{
					kairo.unity.surface.TouchOption upOption = kairo.unity.surface.TouchOption.Create(2);
					kairo.unity.surface.TouchOption downOption = kairo.unity.surface.TouchOption.Create(2);
					// The down area here is 60 px tall and starts 30 px above the arrow row.
					surface.GameView.AddTouch(g, 2, listX - 25 - 5, y, 70, 30, 1376456, upOption);
					surface.GameView.AddTouch(g, 2, listX - 25 - 5, y + arrowSpan - 30, 70, 60, 1376456, downOption);
				}
				else
				{
					kairo.unity.surface.TouchOption upOption = kairo.unity.surface.TouchOption.Create(2);
					kairo.unity.surface.TouchOption downOption = kairo.unity.surface.TouchOption.Create(2);
					surface.GameView.AddTouch(g, 33, listX, y + 37, this.apdat_.resCom_.seb[28], 0, 17, upOption.Margin(40, 40, 45, 0));
					surface.GameView.AddTouch(g, 33, listX, y + arrowSpan - 23, this.apdat_.resCom_.seb[28], 1, 19, downOption.Margin(40, 40, 15, 60));
				}
			}
			else if (this.type_ == TYPE_MENU_SET || this.type_ == TYPE_GUESTOLDER_MENUSELECT)
			{
				base.apdat_.DrawWindow(g, 228, 200, 0, "店内メニュー");
				base.apdat_.DrawBox(g, 9, 55, 231, 174);
				base.apdat_.DrawBox(g, 9, 176, 231, 217);
				int baseX;
				int y = 51;
				// menuSet_index equal to MENUSET_TOPINDEX means the store name row is the current
				// selection. Otherwise, on page 0, that row is registered as a touch area.
				if (data.Menu.menuSet_index == MENUSET_TOPINDEX)
				{
					g.SetColor(SC_WINDOW_SELECT);
					g.FillRect(60f, (float)y, 120f, 16f);
				}
				else if (this.page_ == 0)
				{
					surface.GameView.AddTouch(g, 10, 50, y, 140, 16, 917603);
				}
				int cellX;
				int cellY;
				// The store arrows appear only with at least two stores and only on page 0. Their
				// targets wrap around: with 3 stores and index 0, previous is (0 - 1 + 3) % 3 = 2
				// and next is 1.
				if (this.p_data.nowStoreNum >= 2 && this.page_ == 0)
				{
					int nowStoreNum = this.p_data.nowStoreNum;
					surface.GameView.AddTouch(g, 32, 38, 57, this.apdat_.resCom_.seb[28], 3, 1310720 | (data.Menu.menuSet_storeIndex - 1 + nowStoreNum) % nowStoreNum, kairo.unity.surface.TouchOption.Create().Margin(50, 30, 30, 30));
					surface.GameView.AddTouch(g, 32, 199, 57, this.apdat_.resCom_.seb[28], 0, 1310720 | (data.Menu.menuSet_storeIndex + 1 + nowStoreNum) % nowStoreNum, kairo.unity.surface.TouchOption.Create().Margin(30, 50, 30, 30));
				}
				g.SetColor(SC_WINDOW_BLACK);
				if (MyFormBase.Jp())
				{
					g.DrawString(MyFormBase.LT("<0>号店", (long)(data.Menu.menuSet_storeIndex + 1)) + this.p_data.now_store[data.Menu.menuSet_storeIndex].name_, 120f, (float)(y + 2), 2);
				}
				else
				{
					int nameOffset = 1;
					MyFormBase.PushFontSize(g, 10);
					g.DrawString(MyFormBase.LT("<0>号店", (long)(data.Menu.menuSet_storeIndex + 1)) + " " + this.p_data.now_store[data.Menu.menuSet_storeIndex].name_, 120f, (float)(y + 2 + nameOffset), 2);
					MyFormBase.BackFontSize(g);
				}
				baseX = 20;
				y = 69;
				int setCount = this.p_data.now_store[data.Menu.menuSet_storeIndex].menu_set.Length;
				int[] menu_set = this.p_data.now_store[data.Menu.menuSet_storeIndex].menu_set;
				for (int k = 0; k < setCount; k++)
				{
					// Slots run 68 px apart in three columns and 29 px apart in rows, so slot 4
					// sits at column 1, row 1, which is (88, 98).
					cellX = baseX + 68 * (k % 3);
					cellY = y + 29 * (k / 3);
					g.SetColor(Graphics.GetColorOfRGB(236, 211, 206));
					g.DrawRect((float)cellX, (float)cellY, 65f, 27f);
					if (this.page_ == 0)
					{
						// Empty slots get touch type 27 over a rectangle 10 px larger in each
						// direction. Filled slots get type 10 with a margin option.
						if (menu_set[k] == MENUSET_TOPINDEX)
						{
							int marginW = 10;
							int marginH = 10;
							surface.GameView.AddTouch(g, 27, cellX - marginW / 2, cellY - marginH / 2, 65 + marginW, 27 + marginH, 917504 | k);
						}
						else
						{
							surface.GameView.AddTouch(g, 10, cellX, cellY, 65, 27, 917504 | k, kairo.unity.surface.TouchOption.Create(16).Margin(10, 10, 0, 0));
						}
					}
					if (menu_set[k] == MENUSET_TOPINDEX)
					{
						g.SetColor(Graphics.GetColorOfRGB(220, 225, 228));
						g.FillRect((float)(cellX + 1), (float)(cellY + 1), 64f, 26f);
						g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
						g.DrawString("設定なし", (float)(cellX + 11), (float)(cellY + 8));
					}
					else
					{
						data.Menu menu3 = base.apdat_.menu_[menu_set[k]];
						// The highlight is drawn before the icon, stars and price so they stay
						// visible over it.
						if (k == data.Menu.menuSet_index)
						{
							g.SetColor(SC_WINDOW_SELECT);
							g.FillRect((float)cellX, (float)cellY, 66f, 28f);
						}
						g.DrawImage(base.apdat_.resCom_.img[112], (float)(cellX + 7), (float)(cellY + 1), menu3.icon_ % 15 * 16, menu3.icon_ / 15 * 16, 16, 16);
						this.Draw_star(g, cellX + 27, cellY + 3, menu3.rank_, 6);
						if (MyFormBase.Jp())
						{
							base.apdat_.DrawNumImageComma(g, 14, menu3.GetMenuPrice(), cellX + 54, cellY + 17, 0, 0, 4);
							base.apdat_.DrawSeb(g, cellX + 54, cellY + 17, base.apdat_.resCom_.seb[14], base.apdat_.resCom_.img[20], 12);
						}
						else
						{
							base.apdat_.DrawMoney_en(g, 14, (long)menu3.GetMenuPrice(), cellX + 54 + 8, cellY + 17, 0, 0, 4);
						}
						if (menu3.new_)
						{
							g.DrawImage(base.apdat_.resCom_.img[91], cellX + 3, cellY + 13);
						}
					}
				}
				// Cursor sprite 30 points at the selected slot, or at the store name row when that
				// is the selection.
				if (this.page_ == 0)
				{
					if (data.Menu.menuSet_index == MENUSET_TOPINDEX)
					{
						cellX = baseX + 70;
						cellY = y - 21;
						this.apdat_.resCom_.seb[30].Draw(g, cellX + 66 + 28, cellY + 11, this.apdat_.resCom_.img, -1);
					}
					else
					{
						cellX = baseX + 68 * (data.Menu.menuSet_index % 3);
						cellY = y + 29 * (data.Menu.menuSet_index / 3);
						this.apdat_.resCom_.seb[30].Draw(g, cellX + 66, cellY + 11, this.apdat_.resCom_.img, -1);
					}
				}
				// The detail area is drawn only when a slot is selected and that slot holds a
				// menu.
				if (data.Menu.menuSet_index != MENUSET_TOPINDEX)
				{
					int selectedMenu = this.p_data.now_store[data.Menu.menuSet_storeIndex].menu_set[data.Menu.menuSet_index];
					if (selectedMenu != MENUSET_TOPINDEX)
					{
						data.Menu menu4 = this.apdat_.menu_[selectedMenu];
						baseX = 26;
						y = 193;
						g.DrawImage(this.apdat_.resCom_.img[112], (float)baseX, (float)y, menu4.icon_ % 15 * 16, menu4.icon_ / 15 * 16, 16, 16);
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(menu4.name_, (float)(baseX + 24), (float)(y + 2));
						g.SetColor(SC_WINDOW_BLUE);
						if (MyFormBase.Jp())
						{
							g.DrawString("味", 72f, 211f);
							g.DrawString("魅力", 153f, 211f);
						}
						else
						{
							int labelOffset = 1;
							MyFormBase.PushFontSize(g, 10);
							g.DrawString("味", 66f, (float)(211 + labelOffset));
							g.DrawString("魅力", 147f, (float)(211 + labelOffset));
							MyFormBase.BackFontSize(g);
						}
						int grade = data.Menu.GetMenuPGrade(menu4.menu_taste_);
						base.apdat_.DrawSeb(g, 110, 223, base.apdat_.resCom_.seb[43], base.apdat_.resCom_.img[55], grade);
						grade = data.Menu.GetMenuPGrade(menu4.menu_charm_);
						base.apdat_.DrawSeb(g, 197, 223, base.apdat_.resCom_.seb[43], base.apdat_.resCom_.img[55], grade);
					}
				}
				if (this.page_ == 1)
				{
					// The three-item popup opens one row below the selected slot. If its bottom
					// would pass VIEW_Y + VIEW_H it is lifted by the overflow; an overflow of 10
					// moves y up by 10.
					baseX = 17 + 68 * (data.Menu.menuSet_index % 3);
					y = 98 + 29 * (data.Menu.menuSet_index / 3);
					int boxW = 75;
					int rowH = 26;
					int overflow = g.GetOriginY() + y + rowH * 3 - (GameForm.VIEW_Y + GameForm.VIEW_H);
					if (overflow > 0)
					{
						y -= overflow;
					}
					cellX = baseX;
					cellY = y;
					string[] labels = new string[]
					{
						"強化する",
						"入れ替え",
						"能力を見る"
					};
					g.SetColor(Graphics.GetColorOfRGB(122, 104, 92));
					g.DrawRect((float)cellX, (float)cellY, (float)boxW, (float)(rowH * 3 + 1));
					for (int l = 0; l < labels.Length; l++)
					{
						cellY = y + rowH * l;
						g.SetColor(Graphics.GetColorOfRGB(97, 44, 12));
						g.DrawRect((float)(cellX + 1), (float)(cellY + 1), (float)(boxW - 2), (float)(rowH - 1));
						if (l == this.select_)
						{
							g.SetColor(Graphics.GetColorOfRGB(255, 67, 120));
						}
						else
						{
							g.SetColor(Graphics.GetColorOfRGB(127, 56, 46));
						}
						g.FillRect((float)(cellX + 2), (float)(cellY + 2), (float)(boxW - 3), (float)(rowH - 2));
						int marginW = 80;
						int marginH = 40;
						// Each item's touch rectangle is widened by 80 px and heightened by 40 px,
						// centred on the item.
						surface.GameView.AddTouch(g, 27, cellX + 2 - marginW / 2, cellY + 2 - marginH / 2, boxW - 3 + marginW, rowH - 2 + marginH, 131072 | l);
						g.SetColor(SC_WINDOW_WHITE);
						g.DrawString(labels[l], (float)(cellX + (boxW / 2 + 1)), (float)(cellY + (rowH - 12) / 2 + 1), 2);
						if (l == this.select_)
						{
							this.apdat_.resCom_.seb[30].Draw(g, (float)(cellX + boxW + 3), (float)(cellY + rowH / 2 - 1), this.apdat_.resCom_.img, -1);
						}
					}
					surface.GameView.AddTouch(4, 22, kairo.unity.surface.TouchOption.Create(2));
				}
			}
			else if (this.type_ == TYPE_LEADER_STUDY)
			{
				// Management plan overview. There is one block per store, 51 px apart, showing the
				// plan in progress, the days left and the store number. Null stores leave their
				// block empty.
				base.apdat_.DrawWindow(g, 228, 200, 0, "経営計画");
				base.apdat_.DrawBox(g, 9, 56, 227, 217);
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString("経営計画を指示", 120f, 53f, 2);
				int listX = 20;
				int listY = 72;
				for (int m = 0; m < this.p_data.now_store.Length; m++)
				{
					data.Store store = this.p_data.now_store[m];
					if (store != null)
					{
						data.ManagePlan managePlan = null;
						// An id of -1 means no plan is running in that store, which shows the
						// unset label instead.
						if (store.acting_leaderInstructId_ != -1)
						{
							managePlan = base.apdat_.mplan_[store.acting_leaderInstructId_];
						}
						int x = listX;
						int rowY = listY + 51 * m;
						if (managePlan != null)
						{
							g.DrawImage(base.apdat_.resCom_.img[79], x + 14, rowY + 14, managePlan.icon_ % 6 * 20, managePlan.icon_ / 6 * 20, 20, 20);
						}
						g.SetColor(Graphics.GetColorOfRGB(242, 221, 225));
						g.DrawLine(12f, rowY + 49, 225f, rowY + 49, 1f);
						g.SetColor(Graphics.GetColorOfRGB(242, 221, 225));
						if (managePlan != null)
						{
							g.DrawString(managePlan.name_, x + 24, rowY + 34, 2);
						}
						else
						{
							g.DrawString("設定なし", x + 24, rowY + 34, 2);
						}
						if (m == this.select_)
						{
							g.SetColor(SC_WINDOW_SELECT);
							g.FillRect(x + 58, rowY, 143f, 17f);
						}
						if (managePlan != null)
						{
							g.SetColor(SC_WINDOW_BLUE);
							g.DrawString(managePlan.name_, (float)(x + 132), (float)(rowY + 3), 2);
						}
						else
						{
							g.SetColor(SC_WINDOW_GRAY);
							g.DrawString("設定なし", (float)(x + 132), (float)(rowY + 3), 2);
						}
						g.SetColor(SC_WINDOW_BLACK);
						if (managePlan != null)
						{
							g.DrawString("実施中のこり", x + 77, rowY + 19);
							// Days left are acting_cnt / 10800 + 1: a count of 21600 shows 3, and
							// 0 shows 1.
							int days = managePlan.acting_cnt / 10800 + 1;
							g.DrawString(MyFormBase.LT("<0>日", (long)days), (float)(x + 191), (float)(rowY + 19), 4);
						}
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString("担当", x + 77, rowY + 35);
						g.DrawString(MyFormBase.LT("<0>号店", m + 1), x + 119, rowY + 35);
					}
				}
			}
			else if (this.type_ == TYPE_LEADER_STUDY2)
			{
				// Plan pick list. Up to five plans from ary1 are shown from scrollValue_, each
				// with its cost, and textLay_ is drawn underneath.
				base.apdat_.DrawWindow(g, 228, 200, 0, "経営計画");
				base.apdat_.DrawBox(g, 9, 54, 227, 176);
				base.apdat_.DrawBox(g, 9, 178, 227, 216);
				// An empty list draws only the window and its two boxes.
				if (this.ary1.Size() == 0)
				{
					return;
				}
				int listX;
				int listY = 52;
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString("内容", 48f, (float)listY);
				listX = 13;
				listY = 73;
				int index = this.scrollValue_;
				while (index < this.ary1.Size())
				{
					int row = index - this.scrollValue_;
					if (row >= 5)
					{
						break;
					}
					data.ManagePlan managePlan2 = (data.ManagePlan)this.ary1.ElementAt(index);
					int iconX = listX;
					// Rows are 22 px apart starting at y 73, and the touch value ORs the plan's
					// index in ary1.
					int rowY = listY + 22 * row;
					g.DrawImage(this.apdat_.resCom_.img[79], listX, rowY, managePlan2.icon_ % 6 * 20, managePlan2.icon_ / 6 * 20, 20, 20);
					if (this.select_ == index)
					{
						g.SetColor(SC_WINDOW_SELECT);
						g.FillRect((float)(listX + 20), (float)(rowY + 2), 191f, 16f);
					}
					surface.GameView.AddTouch(g, 11, listX + 20, rowY + 2, 191, 16, 131072 | index, kairo.unity.surface.TouchOption.Create(16).Margin(10, 10, 0, 0));
					MyFormBase.PushFontSize(g, 11);
					// Task 12 also shows p_data.extendable_num_ through the second placeholder.
					if (managePlan2.task_ == 12)
					{
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(MyFormBase.LT("<0> <1>回", managePlan2.name_ + "\t" + this.p_data.extendable_num_), (float)(listX + 20 + 2), (float)(rowY + 2 + 2));
					}
					else
					{
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(managePlan2.name_, (float)(listX + 20 + 2), (float)(rowY + 2 + 2));
					}
					MyFormBase.BackFontSize(g);
					MyFormBase.PushFontSize(g, 11);
					// The cost turns blue when save_.lngs[0] covers it and red otherwise. Tasks
					// 11, 12, 2, 3 and 4 show temp_minCost_ followed by a range mark, and all
					// other tasks show cost_.
					if (managePlan2.task_ == 11)
					{
						if (this.apdat_.save_.lngs[0] >= (long)managePlan2.temp_minCost_)
						{
							g.SetColor(SC_WINDOW_BLUE);
						}
						else
						{
							g.SetColor(SC_WINDOW_RED);
						}
						g.DrawString(MyFormBase.YEN("円", (long)managePlan2.temp_minCost_) + "〜", (float)(listX + 204), (float)(rowY + 2 + 2), 4);
					}
					else if (managePlan2.task_ == 12)
					{
						if (this.apdat_.save_.lngs[0] >= (long)managePlan2.temp_minCost_)
						{
							g.SetColor(SC_WINDOW_BLUE);
						}
						else
						{
							g.SetColor(SC_WINDOW_RED);
						}
						g.DrawString(MyFormBase.YEN("円", (long)managePlan2.temp_minCost_) + "〜", (float)(listX + 204), (float)(rowY + 2 + 2), 4);
					}
					else if (managePlan2.task_ == 2 || managePlan2.task_ == 4 || managePlan2.task_ == 3 || managePlan2.task_ == 12)
					{
						if (this.apdat_.save_.lngs[0] >= (long)managePlan2.temp_minCost_)
						{
							g.SetColor(SC_WINDOW_BLUE);
						}
						else
						{
							g.SetColor(SC_WINDOW_RED);
						}
						g.DrawString(MyFormBase.YEN("円", (long)managePlan2.temp_minCost_) + "〜", (float)(listX + 204), (float)(rowY + 2 + 2), 4);
					}
					else
					{
						if (this.apdat_.save_.lngs[0] >= managePlan2.cost_)
						{
							g.SetColor(SC_WINDOW_BLUE);
						}
						else
						{
							g.SetColor(SC_WINDOW_RED);
						}
						g.DrawString(MyFormBase.YEN("円", (long)managePlan2.cost_), (float)(listX + 204), (float)(rowY + 2 + 2), 4);
					}
					MyFormBase.BackFontSize(g);
					// The new mark is drawn last so it overlaps the icon corner.
					if (managePlan2.new_)
					{
						g.DrawImage(this.apdat_.resCom_.img[91], iconX - 2, rowY + 9);
					}
					index++;
				}
				// The scrollbar gets the last index of ary1 and five visible rows.
				base.apdat_.DrawVerticalScroll2(g, 228, 67, 4, 121, this.scrollValue_, this.ary1.Size() - 1, 5);
				g.SetColor(SC_WINDOW_BLACK);
				if (MyFormBase.Jp())
				{
					this.textLay_.Draw(g, 9f, 190f);
				}
				else
				{
					// Other languages set anchor 34 on textLay_ before drawing it, while Japanese
					// keeps its current anchor.
					this.textLay_.SetAnchor(34);
					this.textLay_.Draw(g, 9f, 190f);
				}
			}
			else if (this.type_ == TYPE_TABLE_INFO)
			{
				// Table information for the furniture set at node setMath_index of the current
				// store's map. It shows a preview, the rank, up to three popularity rows and the
				// explanation.
				base.apdat_.DrawWindow(g, 216, 160, 0, "テーブル情報");
				int setX;
				int setY;
				base.apdat_.DrawBox(g, 19, 74, 116, 157);
				base.apdat_.DrawBox(g, 19, 158, 221, 181);
				base.apdat_.DrawBox(g, 119, 74, 221, 157);
				game.SetMath setMath = base.apdat_.GetMaps()[base.apdat_.GetNowStoreIndex()].setmath_node[this.setMath_index];
				data.FurnitureSet furniture_set = setMath.furniture_set;
				// A node with no furniture set draws only the window and boxes.
				if (furniture_set == null)
				{
					return;
				}
				setY = 73;
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(furniture_set.name_, 120f, (float)setY, 2);
				setY = 196;
				g.SetColor(SC_WINDOW_BLUE);
				g.DrawString("タッチで入れ替えができます", 120f, (float)setY, 2);
				setX = 77;
				setY = 101;
				g.ClipRect(22f, 89f, 91f, 62f, true);
				// The preview origin (77, 101) is adjusted by setSize_ so the set fits the clip.
				// Size 1 moves it down 12, size 2 moves it by (+6, +4) and size 4 by (-7, -2);
				// other sizes keep it as is.
				if (furniture_set.setSize_ == 1)
				{
					setY += 12;
				}
				else if (furniture_set.setSize_ == 2)
				{
					setX += 6;
					setY += 4;
				}
				else if (furniture_set.setSize_ == 4)
				{
					setX -= 7;
					setY -= 2;
				}
				this.Draw_furnitureSet(g, setX, setY, furniture_set, setMath);
				g.PopClip();
				setX = 25;
				setY = 153;
				g.SetColor(SC_WINDOW_BLACK);
				if (MyFormBase.Jp())
				{
					g.DrawString("ﾗﾝｸ", (float)setX, (float)setY);
					this.Draw_star(g, setX + 21, setY - 1, furniture_set.rank_, 13);
				}
				else
				{
					MyFormBase.PushFontSize(g, 10);
					g.DrawString("ﾗﾝｸ", (float)(setX - 2), (float)(setY + 1));
					this.Draw_star(g, setX + 21 + 2, setY - 1, furniture_set.rank_, 13);
					MyFormBase.BackFontSize(g);
				}
				setX = 159;
				setY = 93;
				g.SetColor(SC_WINDOW_BLUE);
				if (MyFormBase.Jp())
				{
					g.DrawString("人気", (float)setX, (float)setY);
				}
				else
				{
					g.DrawString("人気", (float)(setX + 12), (float)setY, 2);
				}
				// Up to three generation ids. A -1 entry leaves its row empty, and the rows sit at
				// y 107, 124 and 141.
				int[] generationAry = data.FurnitureSet.GetGenerationAry(furniture_set);
				for (int j = 0; j < 3; j++)
				{
					if (generationAry[j] != -1)
					{
						int lineY = 107 + 17 * j;
						g.SetColor(Graphics.GetColorOfRGB(242, 221, 225));
						g.DrawLine(121f, (float)lineY, 218f, (float)lineY, 1f);
						g.DrawLine(121f, (float)(lineY + 17), 218f, (float)(lineY + 17), 1f);
						g.DrawLine(180f, (float)lineY, 180f, (float)(lineY + 17 - 1), 1f);
						base.apdat_.DrawSeb(g, 124, lineY + 1, base.apdat_.resCom_.seb[63], base.apdat_.resCom_.img[77], generationAry[j]);
						g.SetColor(SC_WINDOW_BLACK);
						if (MyFormBase.Jp())
						{
							g.DrawString(data.Generation.NAME[generationAry[j]], 141f, (float)(lineY + 3));
						}
						else
						{
							MyFormBase.PushFontSize(g, 10);
							g.DrawString(data.Generation.NAME[generationAry[j]], 141f, (float)(lineY + 3 + 1));
							MyFormBase.BackFontSize(g);
						}
						// The hearts come from the set's popularity value for that generation.
						Draw_heart(g, 183, lineY + 5, furniture_set.popular_[generationAry[j]]);
					}
				}
				g.SetColor(SC_WINDOW_BLACK);
				setX = 30;
				setY = 176;
				if (MyFormBase.Jp())
				{
					g.DrawString(furniture_set.explain_, (float)setX, (float)setY);
				}
				else
				{
					MyFormBase.PushFontSize(g, 11);
					g.DrawString(furniture_set.explain_, (float)setX, (float)setY);
					MyFormBase.BackFontSize(g);
				}
				surface.GameView.AddTouch(2, kairo.unity.surface.TouchOption.Create(2));
			}
			else
			{
				// Any other type_ is drawn by the table and food search routine.
				this.DrawTableAndFoodSearchWindows(g);
			}
		}
	}
}
