/*
 * Draws the sub-window for the current type_ through one if/else chain on the mode constants. The
 * modes drawn here are a furniture-set swap list, a salary notice with two choices, a food-search
 * destination list, a food-search progress view, a six-page guest roster and a three-slot layout
 * picker; any other type goes to DrawEventWindows. Each branch reads shared state from apdat_
 * (save values, resources, master tables), p_data and this form's select_, page_, scrollValue_,
 * frame_ and ary1, whose element type changes with the mode. Touch areas are registered with
 * surface.GameView.AddTouch while drawing, so hit targets sit on the rows drawn in the same frame.
 */
namespace form {

public partial class SubForm : MyFormBase
{
	/// <summary>
	/// Called per frame; it only reads state and registers touches, and the ids it registers are
	/// what input handling uses to map a touch back to a row, slot or button.
	/// </summary>
	private void DrawTableAndFoodSearchWindows(kairo.unity.ui.Graphics g) 
	{
		// Scratch coordinates reused by every branch; ex and ey usually hold a row or cell origin
		// derived from x and y.
		int x, y, ex, ey;
		// Zeroed up front so every branch can assign them piecemeal without definite-assignment
		// errors.
		x = y = ex = ey = 0;
		
		// Used only for StringWidth measurements when centering the salary highlight and the
		// non-Japanese guest-roster title.
		kairo.unity.ui.Font font = g.GetFont(null);
		
		if (type_ == TYPE_TABLE_CHANGE) {
			apdat_.DrawWindow(g, 216, 200, 0, "ﾃｰﾌﾞﾙ入れ替え");
			apdat_.DrawBox(g, 18, 41, 115, 124);
			apdat_.DrawBox(g, 18, 125, 115, 201);
			apdat_.DrawBox(g, 118, 41, 218, 201);
			// The set-math node for the current store at setMath_index; it is only passed to
			// Draw_furnitureSet for the preview.
			game.SetMath sm = apdat_.GetMaps()[apdat_.GetNowStoreIndex()].setmath_node[setMath_index];
			// In this mode ary1 holds boxed JInteger furniture-set indices, with -1 standing for
			// the "put in warehouse" row (see the list loop), so a selected -1 leaves fs null.
			int furniIndex = ((java.lang.JInteger)((java.util.Vector<object>) this.ary1).ElementAt(select_)).IntValue();
			data.FurnitureSet fs = null;
			if (furniIndex != -1) {
				fs = apdat_.furnitureSet_[furniIndex];
			}
			x = 114;
			y = 217;
			g.SetColor(SC_WINDOW_BLUE);
			g.DrawString("値段", (float)x, (float)y);
			if (fs != null) {
				// The price turns red when the money in save_.lngs[0] is below the cost, e.g. 5000
				// held against a cost of 8000; the layout total later uses the same rule.
				if (apdat_.save_.lngs[0] >= fs.cost_) {
					g.SetColor(SC_WINDOW_BLACK);
				} else {
					g.SetColor(SC_WINDOW_RED);
				}
				g.DrawString(MyFormBase.YEN("円", (long)fs.cost_), (float)(x + 101), (float)y, 4);
			} else {
				// With no set selected the price line still shows 0 yen in black, so the footer
				// never goes blank.
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(MyFormBase.YEN("円", 0L), (float)(x + 101), (float)y, 4);
			}

			if (fs != null) {
				x = 80;
				y = 68;
				// Clips the preview to the 81x53 box so the furniture drawing cannot spill over
				// the frame; the PopClip right after must stay paired with it.
				g.ClipRect(25f, 57f, 81f, 53f, true);
				Draw_furnitureSet(g, x, y, fs, sm);
				g.PopClip();

				int t_w = 30;
				int t_h = 20;
				
				// The touch box is the preview box widened by t_w/2 on each side and grown by
				// t_h/2 above plus 20 extra below: x 10, y 47, width 111, height 93, which also
				// covers the stock count and purchase banner.
				surface.GameView.AddTouch(g, 4, 25 - t_w / 2, 57 - t_h / 2, 81 + t_w, 53 + t_h + 20, 20);

				int haveNum = fs.haveNum_;
				ex = x + 27;
				ey = y + 36;
				// Japanese layout draws the stock label, the count and the extra img[118] piece;
				// the other layout shifts the label 13 left, the count 2 right and omits img[118].
				if (MyFormBase.Jp())
				{
					g.DrawImage(apdat_.resCom_.img[92], ex - 44, ey + 3);
					apdat_.DrawNumImage(g, 13, haveNum, ex - 4, ey + 5, 0, 4);
					g.DrawImage(apdat_.resCom_.img[118], ex - 2, ey + 6, 29, 0, 6, 8);
				}
				else
				{
					g.DrawImage(apdat_.resCom_.img[92], ex - 44 - 13, ey + 3);
					apdat_.DrawNumImage(g, 13, haveNum, ex - 4 + 2, ey + 5, 0, 4);
				}
				// With none owned, a translucent band and the "touch to purchase" text cover the
				// preview area; that area lies inside the touch box registered above.
				if (haveNum == 0) {
					g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(35, 7, 247, 128));
					g.FillRect((float)(x - 60), (float)(y + 5 - 16), 93f, 17f);
					g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(254, 229, 219));
					
					string s = MyFormBase.LT("タッチで購入");
					kairo.unity.ui.TextLayout.Draw(g, s, x - 60 + 1, y + 5 - 16, 91f, 17f, kairo.unity.ui.Graphics.GetColorOfRGB(254, 229, 219), 0, 34);
				}
				x = 23;
				y = 120;
				
				g.SetColor(SC_WINDOW_BLACK);
				if (MyFormBase.Jp())
				{
					g.DrawString("ﾗﾝｸ", (float)x, (float)y);
					Draw_star(g, x + 22, y - 1, fs.rank_, 13);
				}
				else
				{
					// Each PushFontSize must be matched by BackFontSize before the next text, or
					// the smaller size leaks into later drawing.
					MyFormBase.PushFontSize(g, 10);
					g.DrawString("ﾗﾝｸ", (float)(x - 2), (float)(y + 1));
					Draw_star(g, x + 22 + 2, y - 1, fs.rank_, 13);
					MyFormBase.BackFontSize(g);
				}
			}
			if (fs != null) {
				x = 56;
				y = 141;
				g.SetColor(SC_WINDOW_BLUE);
				if (MyFormBase.Jp())
				{
					g.DrawString("人気", (float)x, (float)y);
				} else {
					g.DrawString("人気", (float)(x + 12), (float)y, 2);
				}
				// GetGenerationAry gives generation ids per slot with -1 for an empty one; only
				// the first three slots are read and each shown id indexes both Generation.NAME
				// and popular_.
				int[] genes = data.FurnitureSet.GetGenerationAry(fs);
				for (int i = 0; i < 3; i++)
				{
					if (genes[i] != -1)
					{
						ex = x - 38;
						// Rows are 17 pixels apart starting 15 below the heading; for i = 2 this
						// gives 141 + 15 + 34 = 190.
						ey = y + 15 + 17 * i;
						g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(242, 221, 225));
						g.DrawLine(ex + 1, ey, ex + 94, ey, 1f);
						g.DrawLine(ex + 1, ey + 17, ex + 94, ey + 17, 1f);
						// Vertical divider at x + 21 separates the generation name from the heart
						// rating.
						g.DrawLine((float)(x + 21), (float)ey, (float)(x + 21), (float)(ey + 17 - 1), 1f);
						apdat_.DrawSeb(g, ex + 3, ey + 1, apdat_.resCom_.seb[63], apdat_.resCom_.img[77], genes[i]);
						g.SetColor(SC_WINDOW_BLACK);
						if (MyFormBase.Jp()) {
							g.DrawString(data.Generation.NAME[genes[i]], (float)(ex + 3 + 17), (float)(ey + 3));
						} else {
							MyFormBase.PushFontSize(g, 10);
							g.DrawString(data.Generation.NAME[genes[i]], (float)(ex + 3 + 17), (float)(ey + 3 + 1));
							MyFormBase.BackFontSize(g);
						}
						Draw_heart(g, ex + 3 + 59, ey + 5, fs.popular_[genes[i]]);
					}
				}
			}
			// Scrollbar range is Size() - 1 with 9 rows visible, matching the nine-row window in
			// the loop below.
			apdat_.DrawVerticalScroll2(g, 220, 54, 4, 159, scrollValue_, ((java.util.Vector<object>) this.ary1).Size() - 1, 9);
			
			x = 131;
			y = 65;
			// Starting at scrollValue_ keeps rem non-negative; rows past the ninth are skipped,
			// not broken out of, so the loop still runs to the end of ary1.
			for (int i = this.scrollValue_; i < ((java.util.Vector<object>) this.ary1).Size(); i++) {
				int rem = i - this.scrollValue_;
				if (rem >= 0 && rem < 9) {
					ey = y + 16 * rem;
					if (i == select_)
					{
						g.SetColor(SC_WINDOW_SELECT);
						g.FillRect((float)(x - 7), (float)(ey - 3), 89f, 17f);
					}
					// The touch id ORs the list index into a fixed base, so the handler can
					// recover row i from the id; the margin widens the hit area sideways by 10.
					surface.GameView.AddTouch(g, 11, x - 7, ey - 3, 89, 17, 131072 | i, kairo.unity.surface.TouchOption.Create(16).Margin(10, 10, 0, 0));
					g.SetColor(SC_WINDOW_BLACK);
					// Same boxed index as above; -1 draws the warehouse entry instead of a
					// furniture name.
					int rowIndex = ((java.lang.JInteger)((java.util.Vector<object>) this.ary1).ElementAt(i)).IntValue();
					if (rowIndex == -1)
					{
						if (MyFormBase.Jp())
						{
							g.DrawString("倉庫にしまう", (float)x, (float)ey);
						}
						else
						{
							MyFormBase.PushFontSize(g, 10);
							g.DrawString("倉庫にしまう", (float)x, (float)(ey + 1));
							MyFormBase.BackFontSize(g);
						}
					}
					else
					{
						data.FurnitureSet fs2 = apdat_.furnitureSet_[rowIndex];
						if (MyFormBase.Jp())
						{
							g.DrawString(fs2.name_, (float)x, (float)ey);
						}
						else
						{
							MyFormBase.PushFontSize(g, 10);
							g.DrawString(fs2.name_, (float)x, (float)(ey + 1));
							MyFormBase.BackFontSize(g);
						}
						// Sets flagged new_ get the badge image drawn at the right of the name.
						if (fs2.new_)
						{
							g.DrawImage(apdat_.resCom_.img[91], x + 61, ey);
						}
					}
					// The cursor sprite seb[30] marks the selected row; every branch below uses
					// the same sprite for its cursor.
					if (i == select_)
					{
						apdat_.resCom_.seb[30].Draw(g, x + 87, ey + 5, apdat_.resCom_.img, -1);
					}
				}
			}
		} else if (type_ == TYPE_STORE_START || type_ == TYPE_AREA_START || type_ == TYPE_TVNEWS) {
		} else if (type_ == TYPE_AREA_INFO || type_ == TYPE_AREA_INFO_FROM_M) {
			// Area info drawing is handed to p_data, which receives this form as well.
			p_data.Area_draw(g, this);
		} else if (type_ == TYPE_PAYSALARY) {
			apdat_.DrawWindow(g, 222, 159, 0, "給料");
			
			apdat_.DrawBox(g, 20, 82, 220, 150);
			g.DrawImage(apdat_.resCom_.img[41], 191f, 160f);
			x = 206;
			y = 190;
			apdat_.DrawSeb(g, x, y, apdat_.resCom_.seb[33], apdat_.resCom_.img[200], 0);
			
			y = 75;
			
			g.SetColor(SC_WINDOW_BLACK);
			// The year number comes from save_.ints[1]; the total paid is value1_.
			g.DrawString(MyFormBase.LT("<0>年目 給料支払い", (long)apdat_.save_.ints[1]), 120f, (float)y, 2);
			x = 26;
			y = 100;
			g.SetColor(SC_WINDOW_BLACK);
			g.DrawString("今期は総額", (float)x, (float)y, 1);
			g.DrawString(MyFormBase.YEN("円", (long)value1_), 120f, (float)(y + 22), 2);
			g.DrawString("を支払いました。", 214f, y + 43, 4);
			
			y = 172;
			string text = "了解";
			string detailText = "詳細";
			int selectW;
			// The highlight is as wide as the selected label plus 12, centered on x 120; rows are
			// 23 apart, so select_ is used as row 0 or 1.
			if (select_ == 0)
			{
				selectW = font.StringWidth(text) + 12;
			}
			else
			{
				selectW = font.StringWidth(detailText) + 12;
			}
			g.SetColor(SC_WINDOW_SELECT);
			// With select_ = 1 the bar sits at y 172 - 2 + 23 = 193.
			g.FillRect(120 - selectW / 2, y - 2 + 23 * select_, selectW, 16f);
			
			// The cursor sits 12 pixels past the right end of the highlight and 8 below its top.
			apdat_.resCom_.seb[30].Draw(g, 120 + selectW / 2 + 12, y - 2 + 8 + 23 * select_, apdat_.resCom_.img, -1);

			g.SetColor(SC_WINDOW_BLACK);
			g.DrawString(text, 120f, (float)y, 2);
			g.DrawString(detailText, 120f, y + 23, 2);
			
			int tw = 60;
			int th = 40;
			// Two touches with ids base | 0 and base | 1, each 96 wide from x 72 to 168 (centered
			// on 120) and 56 tall, generous for the small labels.
			for (int i = 0; i < 2; i++) {
				surface.GameView.AddTouch(g, 10, 102 - tw / 2, y - 2 + 23 * i - th / 2, 36 + tw, 16 + th, 131072 | i);
			}
		} else {
			// The salary list mode only draws its frame and box here.
			if (type_ == TYPE_PAYSALARY_LIST) {
				apdat_.DrawWindow(g, 222, 159, 0, "給料");
				
				apdat_.DrawBox(g, 20, 82, 220, 150);
			} else if (type_ == TYPE_FOODSEARCH_PLACE) {
				apdat_.DrawWindow(g, 222, 187, 0, "食材を探す");
				apdat_.DrawBox(g, 15, 64, 224, 195);
				y = 61;
				// page_ 1 means focus is on the header row (the clerk store line); page_ 0 means
				// focus is in the place list, which the list highlight, cursor and footer prompt
				// all check.
				if (page_ == 1) {
					g.SetColor(SC_WINDOW_SELECT);
					g.FillRect(72f, (float)(y - 2), 96f, 16f);
					apdat_.resCom_.seb[30].Draw(g, 172f, (float)(y + 6), apdat_.resCom_.img, -1);
				}
				g.SetColor(SC_WINDOW_BLACK);
				// In this mode ary1 holds FoodSeach entries; the header describes the selected
				// one.
				data.FoodSeach fs = (data.FoodSeach)((java.util.Vector<object>) this.ary1).ElementAt(select_);
				int clerkNum = 0;
				int clerkStoreIndex = 0;
				// Finds the first store whose id_ equals the place's town_ and counts filled clerk
				// slots (not -1) in kitchen and hall; e.g. kitchen {3,-1} and hall {5,7,-1} give
				// 3. With no match the count and store index stay 0.
				for (int i = 0; i < p_data.now_store.Length; i++) {
					if (p_data.now_store[i] != null && p_data.now_store[i].id_ == fs.town_) {
						data.Store st = p_data.now_store[i];
						for (int j = 0; j < st.clerk_kitchen.Length; j++) {
							if (st.clerk_kitchen[j] != -1)
								clerkNum++;
						}
						for (int j = 0; j < st.clerk_hall.Length; j++) {
							if (st.clerk_hall[j] != -1)
								clerkNum++;
						}
						clerkStoreIndex = i;
						break;
					}
				}
				g.DrawString(MyFormBase.LT("の活躍する店舗", (long)clerkNum), 96f, (float)y);
				apdat_.DrawSeb(g, 74, y - 3, apdat_.resCom_.seb[55], apdat_.resCom_.img[70], clerkStoreIndex);
				// Two clerks are taken from p_data.clerks at subWin_topClerkId and the next
				// position and drawn at both ends of the header, clipped to a 20-pixel band so
				// only the part inside that band shows.
				data.ClerkData c1 = apdat_.clerkData_[((java.lang.JInteger) ((java.util.Vector<object>) p_data.clerks).ElementAt(p_data.subWin_topClerkId)).IntValue()];
				data.ClerkData c2 = apdat_.clerkData_[((java.lang.JInteger) ((java.util.Vector<object>) p_data.clerks).ElementAt(p_data.subWin_topClerkId + 1)).IntValue()];
				g.ClipRect(0f, (float)(y - 5), 240f, 20f, true);
				game.HumanManager.Draw_clerk(g, tempDisp_human, 42, y + 24, c1.id_, 13, 1, c1.jobInfo_, false, c1.job_);
				game.HumanManager.Draw_clerk(g, tempDisp_human, 198, y + 24, c2.id_, 13, 2, c2.jobInfo_, false, c2.job_);
				g.PopClip();
				
				x = 43;
				y = 79;
				g.SetColor(SC_WINDOW_BLUE);
				if (MyFormBase.Jp()) {
					g.DrawString("場所", (float)x, (float)y);
				} else {
					g.DrawString("場所", (float)(x + 12), (float)y, 2);
				}
				g.DrawString("費用", x + 82, y, 2);
				g.DrawString("お宝", (float)(x + 147), (float)y, 2);
				
				x = 20;
				y = 96;
				int row;
				// Only rows from scrollValue_ up to seven rows later are drawn; earlier rows are
				// skipped and the loop stops at the seventh.
				for (int i = 0; i < ((java.util.Vector<object>) this.ary1).Size(); i++) {
					row = i - this.scrollValue_;
					if (row < 0)
					{
						continue;
					}
					if (row >= 7)
					{
						break;
					}
					data.FoodSeach fs2 = (data.FoodSeach)((java.util.Vector<object>) this.ary1).ElementAt(i);
					ey = y + row * 16;
					if (select_ == i && page_ == 0) {
						g.SetColor(SC_WINDOW_SELECT);
						g.FillRect((float)(x - 3), (float)(ey - 3), 205f, 16f);
					}
					// Same id scheme as the furniture list: base | i lets the handler map a touch
					// to place index i.
					surface.GameView.AddTouch(g, 11, x - 3, ey - 3, 205, 16, 131072 | i, kairo.unity.surface.TouchOption.Create(16).Margin(10, 10, 0, 0));
					g.SetColor(SC_WINDOW_BLACK);
					if (MyFormBase.Jp()) {
						g.DrawString(fs2.name_, (float)x, (float)ey);
					} else {
						MyFormBase.PushFontSize(g, 9);
						g.DrawString(fs2.name_, (float)x, (float)(ey + 1));
						MyFormBase.BackFontSize(g);
					}
					if (MyFormBase.Jp()) {
						// Cost is shown in units of 10000 with integer division, so 125000 shows
						// as 12; Japanese layout adds a unit frame from seb[6], the other layout
						// uses DrawMoneyK_en.
						apdat_.DrawNumImageComma(g, 6, fs2.cost_ / 10000, x + 113, ey + 1, 0, 1, 4);
						apdat_.resCom_.seb[6].DrawFrame(g, (float)(x + 113 + 2), (float)(ey + 1), apdat_.resCom_.img, 13, -1);
					} else {
						apdat_.DrawMoneyK_en(g, 6, fs2.cost_ / 10000, x + 113 + 16, ey + 1, 0, 0, 4, true);
					}

					Draw_treasure(g, x + 142, ey - 2, fs2);
					// Meter background strip 52x3, then a 1-pixel fill inset by one pixel whose
					// width scales with progress.
					g.DrawImage(apdat_.resCom_.img[52], x + 140, ey + 9, 0, 0, 52, 3);
					int meter_length = fs2.GetMeterLength();
					// A meter length of -1 is drawn as a full meter at conquestMeterMax_.
					if (meter_length == -1)
					{
						meter_length = fs2.conquestMeterMax_;
					}
					// RateConvert maps the length from the range 0..conquestMeterMax_ onto 0..50
					// pixels of fill.
					int meter_w = game.GameUtil.RateConvert(meter_length, 0, fs2.conquestMeterMax_, 0, 50, true);
					g.DrawImage(apdat_.resCom_.img[52], x + 140 + 1, ey + 9 + 1, 1, 3, meter_w, 1);
				}
				// Grid lines are drawn after the rows so they sit on top of the row highlights.
				g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(242, 221, 225));
				g.DrawLine(17f, 92f, 221f, 92f, 1f);
				g.DrawLine(94f, 78f, 94f, 204f, 1f);
				g.DrawLine(157f, 78f, 157f, 204f, 1f);
				
				apdat_.DrawVerticalScroll2(g, 225, 76, 4, 132, scrollValue_, ((java.util.Vector<object>) this.ary1).Size() - 1, 7);
				// Row is recomputed for the cursor, which shows only when the selection is on
				// screen and focus is on the list.
				row = select_ - scrollValue_;
				if (row >= 0 && row < 7 && page_ == 0) {
					ey = y + row * 16;
					apdat_.resCom_.seb[30].Draw(g, (float)(x + 202), (float)(ey + 5), apdat_.resCom_.img, -1);
				}
				
				y = 211;
				g.SetColor(SC_WINDOW_BLUE);
				if (page_ == 0) {
					g.DrawString("タッチで出発します", 120f, (float)y, 2);
				} else {
					g.DrawString("タッチでリストの確認", 120f, (float)y, 2);
				}
			} else if (type_ == TYPE_FOODSEARCH_MAIN) {
				apdat_.DrawWindow(g, 222, 170, 0, "食材を探す");
				// The place being searched is apdat_.fs_ at p_data.selectFs_index, not the list
				// selection.
				data.FoodSeach fs3 = apdat_.fs_[p_data.selectFs_index];
				y = 67;
				g.SetColor(SC_WINDOW_BLACK);
				if (MyFormBase.Jp()) {
					g.DrawString(fs3.name_, 27f, (float)y);
				} else {
					MyFormBase.PushFontSize(g, 11);
					g.DrawString(fs3.name_, 27f, (float)y);
					MyFormBase.BackFontSize(g);
				}
				g.SetColor(SC_WINDOW_BLACK);
				apdat_.DrawBox(g, 15, 69, 130, 150);
				g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(165, 133, 136));
				g.DrawString("合計", 58f, 87f);
				x = 27;
				y = 105;
				// getFsItem_now holds the found ingredients, menus and money; each line appears
				// only when its count is positive, but y advances regardless so the rows keep
				// fixed positions.
				if (p_data.getFsItem_now[0] > 0) {
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawImage(apdat_.resCom_.img[111], (float)x, (float)y, 0, 0, 16, 16);
					g.DrawString("食材", (float)(x + 16 + 2), (float)(y + 2));
					g.DrawString(MyFormBase.LT("<0>個", p_data.getFsItem_now[0]), x + 82, y + 2, 4);
				}
				y = y + 16;
				if (p_data.getFsItem_now[1] > 0) {
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawImage(apdat_.resCom_.img[112], (float)x, (float)y, 0, 0, 16, 16);
					g.DrawString("ﾒﾆｭｰ", (float)(x + 16 + 2), (float)(y + 2));
					g.DrawString(MyFormBase.LT("<0>個", p_data.getFsItem_now[1]), x + 82, y + 2, 4);
				}
				y = y + 19;
				if (p_data.getFsItem_now[2] > 0) {
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString("お金", (float)(x - 7), (float)y);
					g.DrawString(MyFormBase.YEN("円", (long)p_data.getFsItem_now[2]), (float)(x + 98), (float)y, 4);
				}
				x = 137;
				y = 83;
				// The place's background image (85 + backImgId_) is tiled twice, 40 pixels apart,
				// inside the 81x76 frame.
				g.DrawImage(apdat_.resCom_.img[85 + fs3.backImgId_], x + 1, y + 1);
				g.DrawImage(apdat_.resCom_.img[85 + fs3.backImgId_], x + 1 + 40, y + 1);
				g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(202, 169, 138));
				g.DrawRect((float)x, (float)y, 81f, 76f);
				// p_data.Draw_fs draws the search progress over that background.
				p_data.Draw_fs(g);
				apdat_.DrawBox(g, 15, 152, 224, 202);
				y = 174;
				// Message lines are 16 pixels apart and drawn only where the matching fs_strCnt
				// entry is non-negative.
				for (int j = 0; j < p_data.fs_str.Length; j++) {
					if (p_data.fs_strCnt[j] >= 0) {
						g.SetColor(SC_WINDOW_BLACK);
						if (MyFormBase.Jp()) {
							g.DrawString2(p_data.fs_str[j], 120f, (float)(y + 16 * j), 2);
						} else {
							MyFormBase.PushFontSize(g, 11);
							g.DrawString2(p_data.fs_str[j], 120f, (float)(y + 16 * j), 2);
							MyFormBase.BackFontSize(g);
						}
					}
				}
				// fs_end == 2 marks the finished search; the end text is drawn at the first
				// message line's position.
				if (p_data.fs_end == 2) {
					g.DrawString("散策が終了しました。", 120f, (float)y, 2);
				}
				
				// The next-page marker blinks: frame_ % 50 < 30 shows it for 30 of every 50
				// frames.
				if (p_data.fs_end == 2 && frame_ % 50 < 30) {
					apdat_.DrawSeb(g, 213, 205, apdat_.resCom_.seb[29], apdat_.resCom_.img[43], 0);
				}
				apdat_.DrawEffectSubWin(g);
				
				// This touch is registered every frame without a drawn area, so it is not tied to
				// any drawn rectangle.
				surface.GameView.AddTouch(2, kairo.unity.surface.TouchOption.Create(2));
			} else {
				// These modes draw nothing in this method.
				if (type_ == TYPE_FOODSEARCH_LIST || type_ == TYPE_MASKCLERK || type_ == TYPE_STORE_INFO) {
				} else if (type_ == TYPE_GUEST_INFOALL) {
					// The title shows page_ + 1 of 6; the two values are passed joined by a tab.
					apdat_.DrawWindow(g, 216, 168, 0, MyFormBase.LT("客層一覧 <0>/<1>", (page_ + 1) + "\t" + 6));
					apdat_.DrawBox(g, 19, 71, 221, 202);
					data.Generation gene = apdat_.generation_[page_];
					string generationLabel = "世代";
					// Title width is an 18-pixel icon, the generation name, a 4-pixel gap and the
					// label, used to center the non-Japanese title and its highlight.
					int titleW = 18 + font.StringWidth(gene.name_) + 4 + font.StringWidth(generationLabel);
					y = 69;
					
					if (select_ == MENUSET_TOPINDEX) {
						g.SetColor(SC_WINDOW_SELECT);
						if (MyFormBase.Jp()) {
							g.FillRect(74f, (float)(y - 3), 92f, 16f);
						} else {
							g.FillRect(120 - (titleW + 10) / 2, y - 3, titleW + 10, 16f);
						}
					}
					// The title touch id 131171 equals 131072 | 99, the row-id base with an index
					// outside guest slots 0..7.
					surface.GameView.AddTouch(g, 11, 64, y - 3, 127, 16, 131171);
					if (MyFormBase.Jp()) {
						// Page arrows bob outward by frame_ % 20 / 5, i.e. 0 to 3 pixels; their
						// ids wrap with (page_ ± 1 + 6) % 6, so page 0 goes left to 5 and page 5
						// goes right to 0.
						surface.GameView.AddTouch(g, 32, 49 - frame_ % 20 / 5, y + 4, apdat_.resCom_.seb[28], 3, 851968 | (this.page_ - 1 + 6) % 6, kairo.unity.surface.TouchOption.Create().Margin(50, 30, 30, 30));
						surface.GameView.AddTouch(g, 32, 188 + frame_ % 20 / 5, y + 4, apdat_.resCom_.seb[28], 0, 851968 | (this.page_ + 1 + 6) % 6, kairo.unity.surface.TouchOption.Create().Margin(30, 50, 30, 30));
					} else {
						surface.GameView.AddTouch(g, 32, 39 - frame_ % 20 / 5, y + 4, apdat_.resCom_.seb[28], 3, 851968 | (this.page_ - 1 + 6) % 6, kairo.unity.surface.TouchOption.Create().Margin(50, 30, 30, 30));
						surface.GameView.AddTouch(g, 32, 198 + frame_ % 20 / 5, y + 4, apdat_.resCom_.seb[28], 0, 851968 | (this.page_ + 1 + 6) % 6, kairo.unity.surface.TouchOption.Create().Margin(30, 50, 30, 30));
					}
					if (MyFormBase.Jp()) {
						apdat_.DrawSeb(g, 78, y - 3, apdat_.resCom_.seb[63], apdat_.resCom_.img[77], gene.id_);
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(gene.name_, 96f, (float)y);
						g.DrawString("世代", 138f, (float)y);
					} else {
						apdat_.DrawSeb(g, 120 - titleW / 2, y - 3, apdat_.resCom_.seb[63], apdat_.resCom_.img[77], gene.id_);
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(gene.name_, 120 - titleW / 2 + 18, y);
						g.DrawString(generationLabel, 120 + titleW / 2, y, 4);
					}
					x = 23;
					y = 87;
					// Eight guests in two columns of four: j / 4 picks the column (97 pixels
					// apart) and j % 4 the row (31 apart).
					for (int j = 0; j < 8; j++) {
						ex = x + 97 * (j / 4);
						ey = y + 31 * (j % 4);
						// Guests are grouped eight per generation, so generation 2 with j = 5
						// reads guest_[21], drawn at column 1, row 1.
						data.Guest gue = apdat_.guest_[8 * gene.id_ + j];
						
						g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(255, 191, 80));
						g.FillRect((float)ex, (float)ey, 23f, 30f);
						g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(242, 221, 225));
						g.DrawRect((float)(ex - 1), (float)(ey - 1), 96f, 31f);
						// Left-column touches extend 10 pixels left of the cell; right-column
						// touches start 80 pixels into the cell.
						if (j < 4) {
							surface.GameView.AddTouch(g, 11, ex - 10, ey, 117, 30, 131072 | j);
						} else {
							surface.GameView.AddTouch(g, 11, ex + 80, ey, 117, 30, 131072 | j);
						}
						// state_ 0 draws only the placeholder image, with no figure, name or
						// score.
						if (gue.state_ == 0) {
							g.DrawImage(apdat_.resCom_.img[72], ex + 5, ey + 10);
						} else {
							game.HumanManager.Draw_human(g, tempDisp_human, ex + 12, ey + 29, gue.id_, 0, 1, false, (data.Job)null, 0);
							if (MyFormBase.Jp()) {
								g.SetColor(SC_WINDOW_BLACK);
								g.DrawString(gue.name_, (float)(ex + 60), (float)(ey + 2), 2);
								
								// A high score of 0 shows the gray "no score" text instead of
								// digits.
								if (gue.storeEva_highScore == 0) {
									g.SetColor(SC_WINDOW_GRAY);
									g.DrawString("得点なし", (float)(ex + 60), (float)(ey + 2 + 14), 2);
								} else {
									apdat_.DrawNumImage(g, 11, (long) gue.storeEva_highScore, ex + 72, ey + 19, 0, 4);
									apdat_.DrawSeb(g, ex + 72, ey + 19, apdat_.resCom_.seb[11], apdat_.resCom_.img[18], 13);
								}
							} else {
								int adjust = 1;
								MyFormBase.PushFontSize(g, 9);
								g.SetColor(SC_WINDOW_BLACK);
								g.DrawString(gue.name_, (float)(ex + 60), (float)(ey + 2 + adjust), 2);
								MyFormBase.BackFontSize(g);
								if (gue.storeEva_highScore == 0) {
									MyFormBase.PushFontSize(g, 10);
									g.SetColor(SC_WINDOW_GRAY);
									g.DrawString("得点なし", (float)(ex + 60), (float)(ey + 2 + 14 + adjust), 2);
									MyFormBase.BackFontSize(g);
								} else {
									apdat_.DrawNumImage(g, 11, (long) gue.storeEva_highScore, ex + 72 - 1, ey + 19 - 1, 0, 4);
									apdat_.DrawSeb(g, ex + 72, ey + 19, apdat_.resCom_.seb[11], apdat_.resCom_.img[18], 13);
								}
							}
						}
					}
					// On the title the cursor follows the title highlight; otherwise select_ is a
					// guest slot and uses the grid math above, offset to the cell's right edge.
					if (select_ == MENUSET_TOPINDEX) {
						if (MyFormBase.Jp()) {
							apdat_.resCom_.seb[30].Draw(g, 172f, 75f, apdat_.resCom_.img, -1);
						} else {
							apdat_.resCom_.seb[30].Draw(g, 120 + (titleW + 10) / 2 + 6, 75f, apdat_.resCom_.img, -1);
						}
					} else {
						ex = x + 97 * (select_ / 4) + 94;
						ey = y + 31 * (select_ % 4) + 14;
						apdat_.resCom_.seb[30].Draw(g, (float)ex, (float)ey, apdat_.resCom_.img, -1);
					}
				} else if (type_ == TYPE_SETLAYOUT) 
				{
					apdat_.DrawWindow(g, 216, 208, 0, "ﾚｲｱｳﾄ設定");
					// Labels for the floor, register and wall slots; they are drawn only in the
					// Japanese layout.
					string[] labels = new string[] { "床", "ﾚｼﾞ", "壁" };
					for (int i = 0; i < 3; i++) {
						ex = 20;
						ey = 35 + 56 * i;
						apdat_.DrawBox(g, ex, ey, ex + 86, ey + 55);
						apdat_.DrawBox(g, ex + 88, ey, ex + 88 + 112, ey + 55);
						g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(255, 190, 127));
						g.FillRect((float)(ex + 3), (float)(ey + 15), 80f, 49f);
						// In this mode ary1 holds three Vectors of Layout, one per slot, and
						// p_data.reform_index[i] picks the option shown in slot i.
						java.util.Vector v = (java.util.Vector)((java.util.Vector<object>) this.ary1).ElementAt(i);
						data.Layout lay = (data.Layout)((java.util.Vector<object>) v).ElementAt(p_data.reform_index[i]);
						g.ClipRect((float)(ex + 3 + 1), (float)(ey + 15 + 1), 78f, 47f, true);
						// Each slot previews different map chips; the image index is a fixed
						// offset plus 100 * category_, so each category uses its own block of 100
						// images.
						if (i == 0) 
						{
							x = 32;
							y = 62;
							int k1 = 3 + 100 * lay.category_;
							apdat_.DrawSeb(g, x, y, apdat_.resChangeMapChip_.seb[0], apdat_.resChangeMapChip_.img[k1], 0);
						} 
						else if (i == 1) 
						{
							x = 22;
							y = 129;
							int k1 = 37 + 100 * lay.category_;
							int k2 = 38 + 100 * lay.category_;
							apdat_.DrawSeb(g, x, y, apdat_.resChangeMapChip_.seb[13], apdat_.resChangeMapChip_.img[k2], 0);
							apdat_.DrawSeb(g, x + 30, y + 15, apdat_.resChangeMapChip_.seb[12], apdat_.resChangeMapChip_.img[k1], 0);
						} else if (i == 2) {
							x = 7;
							y = 190;
							int k1 = 35 + 100 * lay.category_;
							int k2 = 36 + 100 * lay.category_;
							apdat_.DrawSeb(g, x, y, apdat_.resChangeMapChip_.seb[10], apdat_.resChangeMapChip_.img[k1], 0);
							apdat_.DrawSeb(g, x + 30, y + 15, apdat_.resChangeMapChip_.seb[11], apdat_.resChangeMapChip_.img[k2], 0);
						}
						g.PopClip();
						// The 1-based "n/total" counter appears only on the focused slot.
						if (page_ == i) {
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString((p_data.reform_index[i] + 1) + "/" + ((java.util.Vector<object>) v).Size(), ex + 83, ey + 16, 4);
						}
						int baseX = ex + 92;
						int baseY = ey + 16;
						ex = baseX;
						ey = baseY + 1;
						g.SetColor(SC_WINDOW_BLUE);
						if (MyFormBase.Jp()) {
							g.DrawString(labels[i], (float)ex, (float)ey);
						}
						if (i == page_) {
							g.SetColor(SC_WINDOW_SELECT);
							g.FillRect((float)(ex + 26 + 2), (float)(ey - 2), 57f, 14f);
						}
						// Slot focus touch id is 851968 | i, the same base the confirm button uses
						// with index 3.
						surface.GameView.AddTouch(g, 27, ex + 26 + 2 - 5, ey - 2 - 5, 67, 24, 851968 | i, kairo.unity.surface.TouchOption.Create(2));
						g.SetColor(SC_WINDOW_BLACK);
						if (MyFormBase.Jp()) {
							g.DrawString(lay.name_, ex + 57, ey, 2);
						} else {
							MyFormBase.PushFontSize(g, 11);
							g.DrawString(lay.name_, ex + 57, ey, 2);
							MyFormBase.BackFontSize(g);
						}
						// Up to two generations per layout are listed; -1 entries leave their row
						// empty.
						int[] genes = data.Layout.GetGenerationAry(lay);
						ex = baseX + 5;
						for (int j3 = 0; j3 < 2; j3++) {
							if (genes[j3] != -1) {
								ey = baseY + 13 + 17 * j3;
								g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(242, 221, 225));
								g.DrawLine(ex, ey, ex + 94, ey, 1f);
								apdat_.DrawSeb(g, ex + 1, ey + 1, apdat_.resCom_.seb[63], apdat_.resCom_.img[77], genes[j3]);
								g.SetColor(SC_WINDOW_BLACK);
								if (MyFormBase.Jp()) {
									g.DrawString(data.Generation.NAME[genes[j3]], (float)(ex + 18), (float)(ey + 3));
								} else {
									MyFormBase.PushFontSize(g, 10);
									g.DrawString(data.Generation.NAME[genes[j3]], (float)(ex + 18), (float)(ey + 3 + 1));
									ResetFontSize(g);
								}
								Draw_heart(g, ex + 59, ey + 5, lay.popular_[genes[j3]]);
								g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(242, 221, 225));
								g.DrawRect((float)ex, (float)ey, 94f, 17f);
								g.DrawLine(ex + 57, ey, ex + 57, ey + 17 - 1, 1f);
							}
						}
						ex = baseX;
						ey = baseY;
						// Arrow ids are 1179648 | (100 + 10i) for left and one more for right, so
						// slot 1 gives 110 and 111.
						surface.GameView.AddTouch(g, 30, 132, ey + 4 + 1, apdat_.resCom_.seb[28], 3, 1179648 | (100 + (i * 10)), kairo.unity.surface.TouchOption.Create().Margin(50, 5, 30, 30));
						surface.GameView.AddTouch(g, 30, 200, ey + 4 + 1, apdat_.resCom_.seb[28], 0, 1179648 | (100 + (i * 10) + 1), kairo.unity.surface.TouchOption.Create().Margin(5, 50, 30, 30));
						if (i == page_) {
							apdat_.resCom_.seb[30].Draw(g, (float)(ex + 107), (float)(ey + 6), apdat_.resCom_.img, -1);
						}
					}
					// The total sums the currently chosen option of all three slots and turns red
					// when save_.lngs[0] is below it.
					int totalCost = 0;
					for (int i = 0; i < 3; i++) {
						java.util.Vector v = (java.util.Vector)((java.util.Vector<object>) this.ary1).ElementAt(i);
						data.Layout lay = (data.Layout)((java.util.Vector<object>) v).ElementAt(p_data.reform_index[i]);
						totalCost += lay.cost_;
					}
					x = 21;
					y = 219;
					g.SetColor(SC_WINDOW_BLUE);
					g.DrawString("合計", (float)x, (float)y);
					if (apdat_.save_.lngs[0] >= totalCost) {
						g.SetColor(SC_WINDOW_BLACK);
					} else {
						g.SetColor(SC_WINDOW_RED);
					}
					g.DrawString(MyFormBase.YEN("円", totalCost), x + 120, y, 4);
					x = 154;
					y = 216;
					g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(208, 213, 190));
					g.FillRect((float)x, (float)y, 66f, 18f);
					// page_ 3 means focus is on the confirm button; its touch id 851971 equals
					// 851968 | 3, matching that page value.
					if (page_ != 3) {
						g.SetColor(kairo.unity.ui.Graphics.GetColorOfRGB(247, 250, 237));
					} else {
						g.SetColor(SC_WINDOW_SELECT);
					}
					g.FillRect((float)(x + 1), (float)(y + 1), 63f, 15f);
					int touchW = 66;
					kairo.unity.surface.TouchOption touchOpt = kairo.unity.surface.TouchOption.Create(18);
					touchOpt.Margin(10, 10, 10, 10);
					surface.GameView.AddTouch(g, 10, x, y, touchW, 18, 851971, touchOpt);
					g.SetColor(SC_WINDOW_BLACK);
					if (MyFormBase.Jp()) {
						g.DrawString("決定", (float)(x + 22), (float)(y + 3));
					} else {
						g.DrawString("決定", x + 34 - 2, y + 3, 2);
					}
					if (page_ == 3) {
						apdat_.resCom_.seb[30].Draw(g, x + 22 + 40 + 2, y + 3 - 3 + 9, apdat_.resCom_.img, -1);
					}
				} else {
					// Every remaining mode is drawn by DrawEventWindows.
					DrawEventWindows(g);
				}
			}
		}
	}
}

}
