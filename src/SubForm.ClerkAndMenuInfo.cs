/*
 * Draws the contents of four SubForm window types and registers their touch regions; any other
 * type goes to DrawMenuDevelopWindows. The clerk manager shows several parts. On the left is a
 * list of stores plus the stockroom. On the right are either the chosen store's kitchen and hall
 * posts or a stockroom grid. Below is an info strip. All of it is driven by page_, page2_,
 * select_, scrollValue_ and the s1_* fields of p_data. The job-select, skill-select and menu-info
 * views draw the clerk, list or menu slot named by clerkData_index, ary1, page_ and the static
 * Menu selection. While the manager's action popup is open, the other regions register no touches,
 * so only its buttons answer. frame_ drives blinking, swaying and stepping marks.
 */
using System.IO;

using java.lang;
using java.util;
using data;
using kairo.unity;
using kairo.unity.ui;
using kairo.unity.surface;
using form;
using surface;
using game;

namespace form
{
    public partial class SubForm : MyFormBase
    {
		void DrawClerkAndMenuInfoWindows(kairo.unity.ui.Graphics g){

			int i;
			int x=0, y=0, dispX=0, dispY=0, j, temp, temp2, temp3, w, h, id;
			ClerkData cd;
			data.Store st;
			kairo.unity.ui.Font font_ = g.GetFont(null);
			// page2_ sets the focus: 0 is the store list, 1 the kitchen posts, 2 the hall posts, 5
			// the stockroom grid and 3 the action popup. s1_page2 and s1_aryIndex record which
			// area and slot the popup was opened on.
			if(type_ == TYPE_CLERK_MANAGER){
				apdat_.DrawWindow(g, 222, 205, 0, "店員ﾏﾈｰｼﾞｬｰ");

				// Each clerkM_menu entry is an int pair: {0, n} for store n, or index[0] 1 for the
				// stockroom. page_ picks the entry shown on the right.
				int[] index = (int[])p_data.clerkM_menu.ElementAt(page_);
				// id is the clerk whose details fill the bottom strip. It stays -1 when the
				// focused post or slot is empty or nothing on the right is focused.
				id = -1;
				// Only store entries numbered 0 to 2 are looked up here.
				if(index[0] == 0 && index[1] <= 2){
					st = p_data.now_store[index[1]];
					if(page2_ == 1){
						id = st.clerk_kitchen[select_];
					} else if(page2_ == 2){
						id = st.clerk_hall[select_];
					}
				} else if(index[0] == 1 && page2_ != 0 && select_ < p_data.clerks_stock.Size()){
					id = ((JInteger)p_data.clerks_stock.ElementAt(select_)).IntValue();
				}

				x = 18;
				y = 50;
				// The left list frame is two outlines and a fill; the right-hand boxes below use
				// the same three colors.
				g.SetColor(Graphics.GetColorOfRGB(243, 223, 208));
				g.DrawRect(x, y, 53, 130);
				g.SetColor(Graphics.GetColorOfRGB(239, 206, 191));
				g.DrawRect(x+1, y+1, 51, 128);
				g.SetColor(Graphics.GetColorOfRGB(255, 244, 182));
				g.FillRect(x+2, y+2, 50, 127);
				int ds = 0;
				int sp = -18;
				int list_h = 12;
				x = 30+ds;
				// List rows start at y 75 (93 - 18) and are 28 apart (16 + list_h 12), so row 2
				// sits at 131.
				y = 93+sp;
				for(i = 0;i < p_data.clerkM_menu.Size();i++){
					index = (int[])p_data.clerkM_menu.ElementAt(i);
					string text;
					if(index[0] == 0){
						text = LT("<0>号店", (index[1]+1));
					} else {
						text = "控室";
					}
					dispY = y+(16+list_h)*i;
					// The Japanese layout keeps the current font. Other languages draw store rows
					// at size 10 and the stockroom row at size 8, lowered by 1 or 2 pixels.
					if(Jp()){
						if(page_ == i){
							g.SetColor(Graphics.GetColorOfRGB(255, 212, 120));
							g.FillRect(x - 23, dispY - 1, 44, 14);
							g.SetColor(SC_WINDOW_WHITE);
							g.DrawString(text, x, dispY, Graphics.HCENTER);
							// The cursor graphic beside the chosen row appears only while focus is
							// on the list.
							if(page2_ == 0){
								apdat_.resCom_.seb[31].Draw(g, x - 23-4, dispY + 6, apdat_.resCom_.img, -1);
							}
						} else {
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString(text, x, dispY, Graphics.HCENTER);
						}
					} else {
						int fsize = 10;
						int offsetY = 1;
						if(index[0] != 0) {
							fsize = 8;
							offsetY = 2;
						}
						PushFontSize(g, fsize);
						if(page_ == i){
							g.SetColor(Graphics.GetColorOfRGB(255, 212, 120));
							g.FillRect(x - 23, dispY - 1, 44, 14);
							g.SetColor(SC_WINDOW_WHITE);
							g.DrawString(text, x, dispY + offsetY, Graphics.HCENTER);
							if(page2_ == 0){
								apdat_.resCom_.seb[31].Draw(g, x - 23-4, dispY + 6, apdat_.resCom_.img, -1);
							}
						} else {
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString(text, x, dispY + offsetY, Graphics.HCENTER);
						}
						BackFontSize(g);
					}
					
					if((int)page2_ != 3){
						temp = 27-4;
						temp2 = 10;
						// The touch id keeps the row number in its low bits, so row 2 registers
						// 1114112 | 2.
						surface.GameView.AddTouch(g, 27, x - 23 - temp/2 - 30, dispY - 1 - temp2/2, temp + 14, 14 + temp2, 1114112 | i);
					}
				}

				index = (int[])p_data.clerkM_menu.ElementAt(page_);
				if(index[0] == 0){
					x = 41;
					y = 50;
					g.SetColor(Graphics.GetColorOfRGB(243, 223, 208));
					g.DrawRect(x, y, 147, 51);
					g.SetColor(Graphics.GetColorOfRGB(239, 206, 191));
					g.DrawRect(x+1, y+1, 145, 49);
					g.SetColor(Graphics.GetColorOfRGB(255, 244, 182));
					g.FillRect(x+2, y+2, 144, 48);
					// img[100] is copied from (0,0), 146 by 17, as the box header. seb 34 labels
					// it with frame 1; the hall box uses frame 2 and the stock box frame 0.
					g.DrawImage(apdat_.resCom_.img[100], x+1, y+1, 0, 0, 146, 17);
					apdat_.DrawSeb(g, x + 4, y + 3, apdat_.resCom_.seb[34], apdat_.resCom_.img[102], 1);
					
					st = p_data.now_store[index[1]];
					int[] kitchenIndex = st.clerk_kitchen;
					y = y+21;
					// Kitchen posts lie in one row 21 pixels apart from x + 28, so post 3 is at 41
					// + 28 + 63 = 132.
					for(i = 0;i < kitchenIndex.Length;i++){
						apdat_.DrawSeb(g, x+16, y+18, apdat_.resCom_.seb[7], apdat_.resCom_.img[14], 10);
						dispX = x+28+i * 21;
						g.DrawImage(apdat_.resCom_.img[104], dispX, y);

						// A post is highlighted when the kitchen cursor is on it, or when the
						// popup is open for that kitchen post.
						if((page2_ == 1 && i == select_)
							|| (page2_ == 3 && p_data.s1_page2 == 1 && i == p_data.s1_aryIndex))
						{
							g.SetColor(Graphics.GetColorOfRGB(255, 212, 120));
							g.FillRect(dispX+1, y+1, 18, 23);
						}

						if((int)page2_ != 3){
							int waku1 = 20;
							temp = 20;
							// | binds looser than +, so the id is 1048576 | (100 + i). Kitchen
							// post 3 registers 1048576 | 103, hall posts use 200 + i and stock
							// slots 500 + i.
							surface.GameView.AddTouch(g, 27, dispX+1 - waku1/2, y+1 - temp/2, 18+waku1, 23+temp, 1048576 | 100 + i);
						}
						// temp switches here from the touch height to the clerk id in the post.
						temp = kitchenIndex[i];
						if(temp == -1){ // 空欄
							g.DrawImage(apdat_.resCom_.img[103], dispX+6, y+5);
						} else { // 表示する店員よんでる
							cd = apdat_.clerkData_[temp];

							// The popup's post draws its clerk raised (y + 23 instead of y + 27)
							// inside a taller clip box.
							if(page2_ == 3
								&& p_data.s1_page2 == 1 && i == p_data.s1_aryIndex)
							{
								g.ClipRect(dispX, y-24, 20, 41, true);
								game.HumanManager.Draw_clerk(g, tempDisp_human, dispX + 11, y + 23, cd.id_, 0, 1, 2, false, cd.job_);
								g.PopClip();
							} else if (!(page2_ == 1 && i == select_ || temp == p_data.s1_clerkId && frame_ % 20 >= 10)) {
								g.ClipRect(dispX, y+1, 20, 16, true);
								game.HumanManager.Draw_clerk(g, tempDisp_human, dispX + 11, y + 27, cd.id_, 0, 1, 2, false, cd.job_);
								g.PopClip();
							}
							
							// The level-up count and the new mark are drawn even when the figure
							// was hidden.
							apdat_.DrawNumImage(g, 7, cd.lvUp_num_, dispX+10, y+19, 1, 18);
							
							if(cd.new_){
								g.DrawImage(apdat_.resCom_.img[91], dispX-2, y+17);
							}
						}
					}
					// After the loop, the cursor post is drawn again on top. A clerk in s1_clerkId
					// takes precedence over the post's own clerk, so it appears where it would go.
					if(page2_ == 1){
						dispX = x+28+select_ * 21;
						temp = p_data.s1_clerkId;
						if(p_data.s1_clerkId != -1){
							temp = p_data.s1_clerkId;
						} else {
							temp = kitchenIndex[select_];
						}
						if(temp != -1){
							cd = apdat_.clerkData_[temp];
							g.ClipRect(dispX, y-24, 20, 41, true);
							game.HumanManager.Draw_clerk(g, tempDisp_human, dispX + 11, y + 23, cd.id_, 0, 1, 2, false, cd.job_);
							if(p_data.s1_clerkId != -1){
								// With s1_clerkId set, image 98 is drawn over the figure;
								// otherwise the seb 32 marker is.
								g.DrawImage(apdat_.resCom_.img[98], dispX+4, y-13);
							} else {
								apdat_.resCom_.seb[32].Draw(g, dispX + 12, y-12, apdat_.resCom_.img, -1);
							}
							g.PopClip();
							
						} else {
							// An empty cursor post gets the marker 4 pixels lower, as no figure
							// stands above it.
							apdat_.resCom_.seb[32].Draw(g, dispX + 12, y-12+4, apdat_.resCom_.img, -1);
						}
					}
				}
				if(index[0] == 0){
					x = 41;
					y = 103;
					g.SetColor(Graphics.GetColorOfRGB(243, 223, 208));
					g.DrawRect(x, y, 147, 77);
					g.SetColor(Graphics.GetColorOfRGB(239, 206, 191));
					g.DrawRect(x+1, y+1, 145, 75);
					g.SetColor(Graphics.GetColorOfRGB(255, 244, 182));
					g.FillRect(x+2, y+2, 144, 74);
					g.DrawImage(apdat_.resCom_.img[100], x+1, y+1, 0, 0, 146, 17);
					apdat_.DrawSeb(g, x + 4, y + 3, apdat_.resCom_.seb[34], apdat_.resCom_.img[102], 2);
					
					st = p_data.now_store[index[1]];
					int[] hallIndex = st.clerk_hall;
					y = y+22;
					for(i = 0;i < hallIndex.Length;i++){
						// Hall posts wrap five per row, 21 pixels across and 27 down. Post 7 is
						// column 2, row 1, at dispX = 41 + 28 + 42 = 111 and dispY = y - 1 + 27.
						dispX = x+28 + i%5 * 21;
						dispY = y - 1 + (i/5)*27;
						g.DrawImage(apdat_.resCom_.img[104], dispX, dispY);

						if(page2_ == 2 && i == select_
							|| page2_ == 3 && p_data.s1_page2 == 2 && i == p_data.s1_aryIndex)
						{
							g.SetColor(Graphics.GetColorOfRGB(255, 212, 120));
							g.FillRect(dispX+1, dispY+1, 18, 23);
						}

						if((int)page2_ != 3){
							int waku1 = 20;
							temp = 20;
							surface.GameView.AddTouch(g, 27, dispX+1 - waku1/2, dispY+1 - temp/2, 18+waku1, 23+temp, 1048576 | 200 + i);
						}
						temp = hallIndex[i];
						// Unlike the kitchen, the hall puts s1_clerkId into the cursor post before
						// the empty test, so an empty post under the cursor is not drawn as empty
						// then.
						if(page2_ == 2 && i == select_ && p_data.s1_clerkId != -1){
							temp = p_data.s1_clerkId;
						}
						if(temp == -1){ // 空欄
							g.DrawImage(apdat_.resCom_.img[103], dispX+6, dispY+5);

							if(page2_ == 2 && i == select_){
								apdat_.resCom_.seb[32].Draw(g, dispX + 12, dispY-12+4, apdat_.resCom_.img, -1);
							}
						} else { // 表示する店員よんでる

							cd = apdat_.clerkData_[temp];
							g.ClipRect(dispX, dispY-24, 20, 41, true);

							if(page2_ == 3 && p_data.s1_page2 == 2 && i == p_data.s1_aryIndex)
							{
								game.HumanManager.Draw_clerk(g, tempDisp_human, dispX + 11, dispY + 23, cd.id_, 13, 1, 1, false, cd.job_);
							} else if(!(page2_ == 2 && i == select_ || temp == p_data.s1_clerkId && frame_ % 20 >= 10)) {
								game.HumanManager.Draw_clerk(g, tempDisp_human, dispX + 11, dispY + 27, cd.id_, 13, 1, 1, false, cd.job_);
							}
							g.PopClip();
							
							apdat_.DrawNumImage(g, 7, cd.lvUp_num_, dispX+10, dispY -4+23, 1, 18);
							
							if(cd.new_){
								g.DrawImage(apdat_.resCom_.img[91], dispX-2, dispY+17);
							}
						}
		
						// The seb 7 row decoration is drawn at the start of each row of five, and
						// once more after the loop at the last row's y.
						if(i % 5 == 0){
							apdat_.DrawSeb(g, x+16, dispY+18, apdat_.resCom_.seb[7], apdat_.resCom_.img[14], 10);
						}
					}
					apdat_.DrawSeb(g, x+16, dispY+18, apdat_.resCom_.seb[7], apdat_.resCom_.img[14], 10);
					if(page2_ == 2){
						dispX = x+28+select_%5 * 21;
						dispY = y - 1 + select_ / 5 * 27;
						temp = p_data.s1_clerkId;
						if(p_data.s1_clerkId != -1){
							temp = p_data.s1_clerkId;
						} else {
							temp = hallIndex[select_];
						}
						if(temp != -1){
							cd = apdat_.clerkData_[temp];
							g.ClipRect(dispX, dispY-24, 20, 41, true);
							game.HumanManager.Draw_clerk(g, tempDisp_human, dispX + 11, dispY + 23, cd.id_, 13, 1, 1, false, cd.job_);
							if(p_data.s1_clerkId != -1){
								g.DrawImage(apdat_.resCom_.img[98], dispX+4, dispY-13);
							} else {
								apdat_.resCom_.seb[32].Draw(g, dispX + 12, dispY-12, apdat_.resCom_.img, -1);
							}
							g.PopClip();
						} else {
							apdat_.resCom_.seb[32].Draw(g, dispX + 12, dispY-12+4, apdat_.resCom_.img, -1);
						}
					}
				}
				if(index[0] == 1){
					x = 41;
					y = 50;
					g.SetColor(Graphics.GetColorOfRGB(243, 223, 208));
					g.DrawRect(x, y, 147, 130);
					g.SetColor(Graphics.GetColorOfRGB(239, 206, 191));
					g.DrawRect(x+1, y+1, 145, 128);
					g.SetColor(Graphics.GetColorOfRGB(255, 244, 182));
					g.FillRect(x+2, y+2, 144, 127);
					
					if((int)page2_ != 3){
						// The scroll bar counts rows of five, rounded up: 12 clerks give (12 + 4)
						// / 5 = 3 rows, with 4 rows visible.
						apdat_.DrawVerticalScroll3(g,225, 107, 4, 107, scrollValue_, (p_data.clerks_stock.Size() + 4) / 5, 4);
					}
					g.DrawImage(apdat_.resCom_.img[100], x+1, y+1, 0, 0, 146, 17);
					apdat_.DrawSeb(g, x + 4, y + 3, apdat_.resCom_.seb[34], apdat_.resCom_.img[102], 0);
					
					for(i = 0;i < p_data.clerks_stock.Size();i++){
						// temp is the slot's place in the visible window. With scrollValue_ 1,
						// clerk 5 lands at 0 and clerk 24 at 19; earlier clerks are skipped, and
						// the loop ends at the first place past 19.
						temp = i - scrollValue_ * 5;
						if(temp < 0) continue;
						if(temp >= 20) break;
						temp2 = ((JInteger)p_data.clerks_stock.ElementAt(i)).IntValue();
						dispX = x+28 + temp%5 * 21;
						// The grid uses the hall's five columns, with y + 21 + row * 27 as the
						// slot top.
						dispY = y - 1 + (temp/5)*27+22;
						g.DrawImage(apdat_.resCom_.img[104], dispX, dispY);
						
						if(page2_ == 5 && i == select_
							|| page2_ == 3 && p_data.s1_page2 == 5 && i == p_data.s1_aryIndex)
						{
							g.SetColor(Graphics.GetColorOfRGB(255, 212, 120));
							g.FillRect(dispX+1, dispY+1, 18, 23);
						}
						if((int)page2_ != 3){
							int waku1 = 20;
							temp = 20;
							surface.GameView.AddTouch(g, 27, dispX+1 - waku1/2, dispY+1 - temp/2, 18+waku1, 23+temp, 1048576 | 500 + i);
						}
						if(temp2 == -1){ // 空欄
							g.DrawImage(apdat_.resCom_.img[103], dispX+6, dispY+5);
							if(page2_ == 1 && i == select_){
								apdat_.resCom_.seb[32].Draw(g, dispX + 12, dispY-12+4, apdat_.resCom_.img, -1);
							}
						} else { // 表示する店員よんでる
							cd = apdat_.clerkData_[temp2];
							
							g.ClipRect(dispX, dispY-24, 20, 41, true);
							
							if(page2_ == 3 && p_data.s1_page2 == 5 && i == p_data.s1_aryIndex)
							{
								// Stock figures use the clerk's own jobInfo_, while kitchen and
								// hall posts pass fixed values 2 and 1.
								game.HumanManager.Draw_clerk(g, tempDisp_human, dispX + 11, dispY + 23, cd.id_, 13, 1, cd.jobInfo_, false, cd.job_);
							} else if(!(page2_ == 5 && i == select_ || temp2 == p_data.s1_clerkId && frame_ % 20 >= 10)) {
								game.HumanManager.Draw_clerk(g, tempDisp_human, dispX + 11, dispY + 27, cd.id_, 13, 1, cd.jobInfo_, false, cd.job_);
							}
							g.PopClip();
							
							apdat_.DrawNumImage(g, 7, cd.lvUp_num_, dispX+10, dispY -4+23, 1, 18);
							
							if(cd.new_){
								g.DrawImage(apdat_.resCom_.img[91], dispX-2, dispY+17);
							}
						}
						
						if(i % 5 == 0){
							apdat_.DrawSeb(g, x+16, dispY+18, apdat_.resCom_.seb[7], apdat_.resCom_.img[14], 10);
						}
					}
					// The raised redraw for the stock cursor happens only when the cursor is on a
					// stocked clerk whose slot is on screen; its dispY matches the loop's for that
					// slot.
					if(page2_ == 5 && select_ < p_data.clerks_stock.Size()){
						temp = select_ - scrollValue_ * 5;
						if(temp >= 0 && temp < 20){
							dispX = x+28+temp%5 * 21;
							dispY = y + temp / 5 * 27+21;
							temp2 = ((JInteger)p_data.clerks_stock.ElementAt(select_)).IntValue();
							cd = apdat_.clerkData_[temp2];
							g.ClipRect(dispX, dispY-24, 20, 41, true);
							game.HumanManager.Draw_clerk(g, tempDisp_human, dispX + 11, dispY + 23, cd.id_, 13, 1, cd.jobInfo_, false, cd.job_);
							if(p_data.s1_clerkId != -1){
								g.DrawImage(apdat_.resCom_.img[98], dispX+4, dispY-13);
							} else {
								apdat_.resCom_.seb[32].Draw(g, dispX + 12, dispY-12, apdat_.resCom_.img, -1);
							}
							g.PopClip();
						}
					}
				}
				x = 41+66;
				y = 93+90;
				// With s1_clerkId set and no popup open, the strip is split. A 40-wide box at x 12
				// shows that clerk, and a 170-wide box (215 - 20 - 25) at x 57 shows the focused
				// one. Otherwise one 215-wide box at x 12 is used.
				if(p_data.s1_clerkId != -1 && (int)page2_ != 3){
					x = 12;
					y = 183;
					temp = 40;
					g.SetColor(Graphics.GetColorOfRGB(253, 210, 189));
					g.DrawRect(x+0, y+0, temp, 45);
					g.SetColor(Graphics.GetColorOfRGB(255, 254, 251));
					g.DrawRect(x+1, y+1, temp-2, 43);
					g.SetColor(Graphics.GetColorOfRGB(198, 169, 134));
					g.DrawRect(x+2, y+2, temp-4, 41);
					
					g.SetColor(Graphics.GetColorOfRGB(255, 143, 92));
					g.DrawRect(x+3, y+3, 28, 39);
					g.SetColor(Graphics.GetColorOfRGB(250, 204, 114));
					g.FillRect(x+4, y+4, 27, 7);
					g.SetColor(Graphics.GetColorOfRGB(207, 116, 62));
					g.FillRect(x+4, y+11, 27, 31);
					
					g.SetColor(Graphics.GetColorOfRGB(255, 218, 106));
					g.FillRect(x+35, y+3, 6, 40);
					if(p_data.s1_clerkId != -1){
						ClerkData cdata_ = apdat_.clerkData_[p_data.s1_clerkId];
						apdat_.DrawSeb(g, x+8, y+5, apdat_.resCom_.seb[7], apdat_.resCom_.img[14], 10);
						apdat_.DrawNumImage(g, 7, cdata_.lvUp_num_, x+8+19, y+5, 1, 20);
						game.HumanManager.Draw_clerk(g, tempDisp_human, x + 18, y + 30, cdata_.id_, 0, 1, cdata_.jobInfo_, true, cdata_.job_);
						if(cdata_.new_){
							g.DrawImage(apdat_.resCom_.img[91], x+5, y+22);
						}
					}
					x = 57;
					y = 183;
					int boxW = 215-20-25;
						
					g.SetColor(Graphics.GetColorOfRGB(253, 210, 189));
					g.DrawRect(x+0, y+0, boxW, 45);
					g.SetColor(Graphics.GetColorOfRGB(255, 254, 251));
					g.DrawRect(x+1, y+1, boxW-2, 43);
					g.SetColor(Graphics.GetColorOfRGB(198, 169, 134));
					g.DrawRect(x+2, y+2, boxW-4, 41);
					
					g.SetColor(Graphics.GetColorOfRGB(255, 143, 92));
					g.DrawRect(x+3, y+3, 28, 39);
					g.SetColor(Graphics.GetColorOfRGB(250, 204, 114));
					g.FillRect(x+4, y+4, 27, 7);
					g.SetColor(Graphics.GetColorOfRGB(207, 116, 62));
					g.FillRect(x+4, y+11, 27, 31);
					
					g.SetColor(Graphics.GetColorOfRGB(255, 218, 106));
					g.FillRect(x+35, y+3, boxW-41, 40);
					
					// 表示生成
					if(id != -1 || (p_data.s1_clerkId != -1 && page2_ == 3)){
						if(id == -1)id = p_data.s1_clerkId;
						if(page2_ == 3){
							id = p_data.s1_clerkId;
						}
						x = 57;
						y = 183;
						cd = apdat_.clerkData_[id];
						apdat_.DrawSeb(g, x+8, y+5, apdat_.resCom_.seb[7], apdat_.resCom_.img[14], 10);
						apdat_.DrawNumImage(g, 7, cd.lvUp_num_, x+8+19, y+5, 1, 20);
						game.HumanManager.Draw_clerk(g, tempDisp_human, x + 18, y + 30, cd.id_, 0, 1, cd.jobInfo_, true, cd.job_);
						if(cd.new_){
							g.DrawImage(apdat_.resCom_.img[91], x+5, y+22);
						}
						int[] v = cd.disp_v;
						// The four parameters form a 2 by 2 grid: i % 2 picks the column and i / 2
						// the row, so parameter 3 sits at x + 81, y + 25.
						for(i = 0;i < 4;i++){
							if(Jp()){
								temp = x+61 + i%2 * 20;
								temp2 = y+10 + i/2 * 15;
								g.SetColor(SC_WINDOW_BLUE);
								g.DrawString(ClerkData.PARAM_STR[i], temp, temp2, Graphics.HLEFT);
								
								apdat_.DrawNumImage(g, 14, v[i], temp+4+18, temp2+2, 0, 4);
							} else {
								temp = x+61 + i%2 * 20;
								temp2 = y+10 + i/2 * 15;
								g.SetColor(SC_WINDOW_BLUE);
								int dy = 2;
								int fsize = 8;
								PushFontSize(g, fsize);
								g.DrawString(ClerkData.PARAM_STR[i], temp, temp2 + dy, Graphics.HLEFT);
								
								apdat_.DrawNumImage(g, 14, v[i], temp+4+18+10, temp2+2, 0, 4);
								BackFontSize(g);
							}
						}
						
						
					} else if(p_data.s1_clerkId != -1){
						x = 57;
						y = 183;
						g.DrawImage(apdat_.resCom_.img[103], x+18-5, y+30-12);
						if(page2_ == 0){
							if(index[0] == 0){
								i = index[1];
								g.SetColor(SC_WINDOW_BLACK);
								g.DrawString(LT("<0>号店に移動します。", i+1), 95, 200);
							} else if(index[0] == 1){
								g.SetColor(SC_WINDOW_BLACK);
								g.DrawString("控室に移動します。", 95, 200);
							}
						} else {
							g.SetColor(SC_WINDOW_BLACK);
							g.DrawString("タッチで配置できます。", 95, 200);
						}
					}
				} else {
					x = 12;
					y = 183;
					w = 215;
					g.SetColor(Graphics.GetColorOfRGB(253, 210, 189));
					g.DrawRect(x+0, y+0, w, 45);
					g.SetColor(Graphics.GetColorOfRGB(255, 254, 251));
					g.DrawRect(x+1, y+1, w-2, 43);
					g.SetColor(Graphics.GetColorOfRGB(198, 169, 134));
					g.DrawRect(x+2, y+2, w-4, 41);
					
					g.SetColor(Graphics.GetColorOfRGB(255, 143, 92));
					g.DrawRect(x+3, y+3, 28, 39);
					g.SetColor(Graphics.GetColorOfRGB(250, 204, 114));
					g.FillRect(x+4, y+4, 27, 7);
					g.SetColor(Graphics.GetColorOfRGB(207, 116, 62));
					g.FillRect(x+4, y+11, 27, 31);
					
					g.SetColor(Graphics.GetColorOfRGB(255, 218, 106));
					
					g.FillRect(x+35, y+3, w-34, 40);
					
					// 表示生成
					if(id != -1 || (p_data.s1_clerkId != -1 && page2_ == 3)){
						if(id == -1)id = p_data.s1_clerkId;
						if(page2_ == 3){
							id = p_data.s1_clerkId;
						}
						x = 12;
						y = 183;
						cd = apdat_.clerkData_[id];
						apdat_.DrawSeb(g, x+8, y+5, apdat_.resCom_.seb[7], apdat_.resCom_.img[14], 10);
						apdat_.DrawNumImage(g, 7, cd.lvUp_num_, x+8+19, y+5, 1, 20);
						game.HumanManager.Draw_clerk(g, tempDisp_human, x + 18, y + 30, cd.id_, 0, 1, cd.jobInfo_, true, cd.job_);
						if(cd.new_){
							g.DrawImage(apdat_.resCom_.img[91], x+5, y+22);
						}
						int[] v = cd.disp_v;
						for(i = 0;i < 4;i++){
							if(Jp()){
								temp = x+62 + i%2 * 23;
								temp2 = y+10 + i/2 * 15;
								g.SetColor(SC_WINDOW_BLUE);
								g.DrawString(ClerkData.PARAM_STR[i], temp, temp2, Graphics.HLEFT);
								
								apdat_.DrawNumImage(g, 14, v[i], temp+4+18, temp2+2, 0, 4);
							} else {
								int dy = 1;
								PushFontSize(g, 10);
	
								temp = x+62-7 + i%2 * 23;
								temp2 = y+10 + i/2 * 15;
								g.SetColor(SC_WINDOW_BLUE);
								g.DrawString(ClerkData.PARAM_STR[i], temp, temp2+dy, Graphics.HLEFT);
								
								apdat_.DrawNumImage(g, 14, v[i], temp+4+18+18, temp2+2, 0, 4);
								BackFontSize(g);
							}
						}
					} else if(page2_ == 0){
						if(index[0] == 0){
							g.SetColor(SC_WINDOW_BLACK);
							string text = string.Empty;
							// Kitchen first: an empty kitchen gives the kitchen message even when
							// the hall is empty too. Only with someone in both does the ready
							// message appear. x is reused as the loop counter.
							int ss = index[1];
							bool retuen = false;
							if(!retuen){
								for(x = 0;x < kairo.unity.util.ArrayUtil.GetLength(p_data.now_store[ss].clerk_kitchen);x++){
									if(p_data.now_store[ss].clerk_kitchen[x] != -1){
										retuen = true;
										break;
									}
								}
								if(!retuen){
									text = "ｷｯﾁﾝには誰もいません。";
								}
							}
							if(retuen){
								retuen = false;
								for(x = 0;x < kairo.unity.util.ArrayUtil.GetLength(p_data.now_store[ss].clerk_hall);x++){
									if(p_data.now_store[ss].clerk_hall[x] != -1){
										retuen = true;
										break;
									}
								}
								if(!retuen){
									text = "ﾎｰﾙには誰もいません。";
								}
							}
							if(retuen){
								text = "店員編成を行えます。";
							}
							g.DrawString(text, 60, 200);
						} else if(index[0] == 1){
							g.SetColor(SC_WINDOW_BLACK);
							// An empty stock gets its own message; otherwise the count is put into
							// the text.
							if(p_data.clerks_stock.Size() == 0){
								g.DrawString("控室に現在誰もいません。", 60, 200);
							} else {
								g.DrawString(LT("控室に現在<0>人います。", p_data.clerks_stock.Size()), 60, 200);
							}
						}
					}
				}
				
				if(p_data.s1_clerkId != -1 && (int)page2_ != 3){
					// frame_ % 12 / 6 gives 0 for six frames, then 1 for six, animating seb 36.
					temp = (frame_ % 12 / 6);
					apdat_.DrawSeb(g, 55, 220, apdat_.resCom_.seb[36], apdat_.resCom_.img[99], temp);
					g.DrawImage(apdat_.resCom_.img[97], 38, 196);
				}
				
				if((int)page2_ == 3){
					// The popup follows the slot it was opened on. For the stock, the index is
					// first made relative to the scroll: s1_aryIndex 7 with scrollValue_ 1 gives
					// 2.
					y = p_data.s1_aryIndex;
					if(index[0] == 1){
						y = p_data.s1_aryIndex - scrollValue_*5;
					}
					// x is 180 + column * 21. y is 134 for the kitchen, 134 + row * 27 for the
					// hall and 154 + row * 27 for the stock.
					x = 180 + y % 5 * 21;
					if(p_data.s1_page2 == 1){
						y = 114+20;
					} else if(p_data.s1_page2 == 2){
						y = 134+y/5 * 27;
					} else if(p_data.s1_page2 == 5){
						y = 134+20+y/5 * 27;
					}
					string[] clerkMenu = {"入れ替え", "能力を見る", "控室へ"};
					dispX = x;
					w = 38;
					h = 26;
					int waku3 = 45;
					int wakuh = 15;
					
					g.SetColor(Graphics.GetColorOfRGB(122, 104, 117));
					// The stock popup has two buttons and the others three; the third, "控室へ", is
					// left out for a slot in the stock.
					if(p_data.s1_page2 != 5){
						g.DrawRect(dispX, y, w, h*3+1);
					} else {
						g.DrawRect(dispX, y, w, h*2+1);
					}
					
					dispX = x;
					for(i = 0;i < 3;i++){
						dispY = y+h * i;
						if(i <= 1 || p_data.s1_page2 != 5){
							g.SetColor(Graphics.GetColorOfRGB(97, 85, 12));
							g.DrawRect(dispX+1, dispY+1, w-2, h-1);
						}
						if(i <= 1 || p_data.s1_page2 != 5){
							g.SetColor(Graphics.GetColorOfRGB(127, 150, 115));
							g.FillRect(dispX+2, dispY+2, w-3, h-2);
						}
						// In the popup, select_ indexes the buttons, not the slots.
						if(i == select_){
							g.SetColor(Graphics.GetColorOfRGB(255, 212, 120));
							g.FillRect(dispX+2, dispY+3, w-3, h-4);
						}
						
						if(i <= 1 || p_data.s1_page2 != 5){
							// Button touches use 131072 | i, with i from 0 to 2, widened by waku3
							// and wakuh around the button.
							surface.GameView.AddTouch(g, 27, dispX + 2 - waku3/2, dispY + 3 - wakuh/2, w-3 + waku3, h-4 + wakuh, 131072 | i);
						}
						if(i <= 1 || p_data.s1_page2 != 5){
							g.SetColor(SC_WINDOW_WHITE);
							
							if(Jp()){
								g.DrawString(clerkMenu[i], dispX+(w/2-1), dispY+(h - 12)/2+1, Graphics.HCENTER);
							} else if(i <= 1){
								g.DrawString(clerkMenu[i], dispX+(w/2-1), dispY+(h - 12)/2+1, Graphics.HCENTER);
							} else {
								int dy = 0;
								SetFontSize(g, 11);
								g.DrawString(clerkMenu[i], dispX+(w/2-1), dispY+(h - 12)/2+1+dy, Graphics.HCENTER);
								BackFontSize(g);
							}
						}
					}
					surface.GameView.AddTouch(4, 22, TouchOption.Create(2));
				}
				
			} else if(type_ == TYPE_CLERK_JOBSELECT){
				// page_ indexes the job list ary1. The title's two numbers go to LT as one string
				// joined by a tab.
				ClerkData cdata = apdat_.clerkData_[clerkData_index];
				Job job = (Job)ary1.ElementAt(page_);
				apdat_.DrawWindow(g, 222, 170, 0, LT("転職する <0>/<1>", ((page_ + 1) + "\t" + ary1.Size())));

				apdat_.DrawBox(g, 34, 104, 212, 126);
				apdat_.DrawBox(g, 15, 128, 224, 187);
				
				// (4 + 2) * 12 - 4 = 68 is the clerk line's y.
				y = (4 + 2) * 12 - 4;
				// A clerk with nowStoreIndex -1 is shown in the stockroom. Otherwise seb 55 draws
				// the frame for that store, and the post is named from JOBINFO_STR.
				if(cdata.nowStoreIndex != -1){
					apdat_.DrawSeb(g, 23, (y-3), apdat_.resCom_.seb[55], apdat_.resCom_.img[70], cdata.nowStoreIndex);
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(cdata.name_, 47, y);
					g.SetColor(SC_WINDOW_BLUE);
					g.DrawString("担当", 147, y);
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(ClerkData.JOBINFO_STR[cdata.jobInfo_], 147+36, y);
				} else {
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString(cdata.name_, 47, y);
					if(Jp()){
						g.DrawString("控室", 165, y);
					} else {
						g.DrawString("控室", 147, y);
					}
				}
				
				// The status line checks the current job first, then whether
				// temp_possibleJobChange allows the change.
				if(cdata.job_.id_ == job.id_){
					g.SetColor(SC_WINDOW_BLUE);
					g.DrawString("現在の職業です", 120, 200+2, Graphics.HCENTER);
				} else if(job.temp_possibleJobChange){
					Draw_btmMsg(g, "タッチで職業を決定", 200, true, false);
				} else {
					g.SetColor(SC_WINDOW_RED);
					g.DrawString("条件を満たしていません", 120, 200+2, Graphics.HCENTER);
				}
				
				y = 88+24;

				temp2 = 1;
				// The job preview uses style 2 instead of 1 when BitUtil.Check(job.flag_, 2)
				// holds.
				if(kairo.unity.util.BitUtil.Check(job.flag_, 2)){
					temp2 = 2; // タキシード
				}
				game.HumanManager.Draw_clerk(g, tempDisp_human, 147, y, -1, 13, 1, temp2, true, job, cdata.sex_, cdata.faceImgId_);

				// job_lv_ is indexed by job id; level 5 adds the seb 28 badge.
				if(cdata.job_lv_[job.id_] == 5){
					apdat_.DrawSeb(g, 159, y-9, apdat_.resCom_.seb[28], apdat_.resCom_.img[37], 1);
				}
				game.HumanManager.Draw_clerk(g, tempDisp_human, 58 + 3+20+4+12, y, clerkData_index, 0, 1, cdata.jobInfo_, true, cdata.job_, cdata.sex_);
				// frame_ % 150 / 14 runs from 0 to 10. Each of the three dots lights in turn for
				// 14 frames, then none lights for the rest of the 150-frame cycle: frame 20 lights
				// the second dot, frame 50 none.
				temp = frame_ % (75*2) / 14;
				for(i = 0;i < 3;i++){
					if(i == temp){
						apdat_.resCom_.seb[28].DrawFrame(g, 110+i * 8, y-13, apdat_.resCom_.img, 3, -1);
					} else {
						apdat_.resCom_.seb[28].DrawFrame(g, 110+i * 8, y-13, apdat_.resCom_.img, 1, -1);
					}
				}
				
				y = 88+33;
				
				y = 121;
				// The two arrows get mirrored margins, so each touch area reaches 65 on one side
				// and 15 on the other.
				surface.GameView.AddTouch(g, 18, 41-20, y+5, apdat_.resCom_.seb[28], 3, 16, TouchOption.Create().Margin(65, 15, 45, 45));
				surface.GameView.AddTouch(g, 18, 199, y+5, apdat_.resCom_.seb[28], 0, 18, TouchOption.Create().Margin(15, 65, 45, 45));
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(job.name_, 64, y);
				// A level of 0 shows image 75 instead of a number. For zh-CN and Thai, the "Lv"
				// label moves left 12 and the digits down 2.
				if(cdata.job_lv_[job.id_] == 0){
					if(Jp()){
						g.DrawImage(apdat_.resCom_.img[75], 165, y-2);
					} else {
						g.DrawImage(apdat_.resCom_.img[75], 165, y-2+2);
					}
				} else {
					temp = 0;
					temp2 = 0;
					if(kairo.unity.util.Language.GetLanguageCode() == "zh-CN" || TH()){
						temp = -12;
						temp2 = 2;
					}
					kairo.unity.ui.TextLayout.Draw(g, "Lv", 166+temp, y, 25, 12, SC_WINDOW_BLACK, 0, 1);
					apdat_.DrawNumImage(g, 3, cdata.job_lv_[job.id_], 179, y-1+temp2);

				}
				y = 184;
				g.SetColor(SC_WINDOW_BLACK);
								
				if(Jp()){
					g.DrawString("固有ｽｷﾙ", 21, y);
					// A learn_skillId[0] of -1 draws "なし" instead of indexing skill_.
					if(job.learn_skillId[0] == -1){
						g.DrawString("なし", 120, y, Graphics.HCENTER);
					} else {
						g.DrawString("" + (apdat_.skill_[job.learn_skillId[0]]).dispName_, 120, y, Graphics.HCENTER);
					}
				} else {
					temp = 120+24;
					PushFontSize(g, 11);

					g.DrawString("固有ｽｷﾙ", 21, y);
					if(job.learn_skillId[0] == -1){						
						g.DrawString("なし", temp-4-8+6+3, y, Graphics.HLEFT);
					} else {
						g.DrawString("" + (apdat_.skill_[job.learn_skillId[0]]).dispName_, temp-4-8+6+3, y, Graphics.HLEFT);
					}
					BackFontSize(g);
				}
				
				
				int[] getDispV = cdata.GetDispValue(job);

				x = 21;
				for(i = 0;i < 4;i++){
					// Four boxes in a 2 by 2 grid, 70 across and 21 down from (21, 144).
					dispX = x + (i%2) * 70;
					dispY = 144 + (i/2) * 21;
					g.SetColor(Graphics.GetColorOfRGB(233, 233, 232));
					g.DrawRect(dispX+0, dispY+0, 91, 16);
					g.SetColor(Graphics.GetColorOfRGB(191, 239, 243));
					g.FillRect(dispX+1, dispY+1, 40, 15);
					g.SetColor(Graphics.GetColorOfRGB(233, 233, 232));
					g.DrawLine(dispX+1+20, dispY+0, dispX+1+20, dispY+15, 1);
					g.SetColor(SC_WINDOW_BLUE);
					
					if(Jp()){
						g.DrawString(ClerkData.PARAM_STR[i], dispX+1+20, dispY+2+1, Graphics.HCENTER);
					} else {
						temp = 1;
						temp2 = 10;
						if(i == 3){
							temp2 = 9;
						}
						PushFontSize(g, temp2);
						g.DrawString(ClerkData.PARAM_STR[i], dispX+1+20, dispY+2+temp, Graphics.HCENTER);
						BackFontSize(g);
					}
					// RateConvert maps the 0 to 999 value range onto the 40-pixel bar.
					temp = game.GameUtil.RateConvert(getDispV[i], 0, 999, 0, 40, true);
					g.SetColor(Graphics.GetColorOfRGB(133, 214, 171));
					g.FillRect(dispX+40+1, dispY+0+1, temp, 15);

					g.SetColor(Graphics.GetColorOfRGB(247, 214, 165));
					// Rate marks: above 100 gives three frame-14 icons, 50 to 100 gives two, 25 to
					// 49 gives one, and below 25 one frame-15 icon. A rate of 100 gets two.
					if(job.clerkParam_rate_[i] > 100){
						for(j = 0;j < 3;j++)
						{
							apdat_.DrawSeb(g, dispX + 65 + j * 10, dispY + 4, apdat_.resCom_.seb[6], apdat_.resCom_.img[13], 14);
						}
					} else if(job.clerkParam_rate_[i] >= 50){
						for(j = 0;j < 2;j++)
						{
							apdat_.DrawSeb(g, dispX + 65 + j * 10, dispY + 4, apdat_.resCom_.seb[6], apdat_.resCom_.img[13], 14);
						}
					} else if(job.clerkParam_rate_[i] >= 25){
						apdat_.DrawSeb(g, dispX + 65, dispY + 4, apdat_.resCom_.seb[6], apdat_.resCom_.img[13], 14);
					} else {
						apdat_.DrawSeb(g, dispX + 65, dispY + 4, apdat_.resCom_.seb[6], apdat_.resCom_.img[13], 15);
					}
				}
			} else if(type_ == TYPE_CLERK_SKILL_SELECT){

				ClerkData cdata = apdat_.clerkData_[clerkData_index];
				apdat_.DrawWindow(g, 217, 185, 0, "ｽｷﾙ選択");

				apdat_.DrawBox(g, 19, 50, 220, 168);
				apdat_.DrawBox(g, 19, 170, 220, 211);
				
				y = 60;
				
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(LT("<0>さんが習得したｽｷﾙ", cdata.name_), 120, y, Graphics.HCENTER);
				
				g.SetColor(SC_WINDOW_GRAY);
				if(Jp()){
					textLay_.Draw(g, 47, 183);
				} else {
					PushFontSize(g, 11);
					textLay_.Draw(g, 29, 183);
					BackFontSize(g);
				}
				
				x = 37;
				y = 66;
				
				// ary1 holds skill ids. Up to six rows are visible from scrollValue_, 16 pixels
				// apart from y 66.
				for(i = 0;i < ary1.Size();i++){
					temp = i - scrollValue_;
					if(temp < 0) continue;
					if(temp >= 6) break;
					temp2 = ((JInteger)ary1.ElementAt(i)).IntValue();
					Skill s = apdat_.skill_[temp2];

					dispY = y + 16 * temp;
					
					if(i == select_){
						g.SetColor(SC_WINDOW_SELECT);
						g.FillRect(x, dispY ,163, 16);
					}
					// The touch id carries the absolute list index i, not the visible position.
					surface.GameView.AddTouch(g, 11, x, dispY, 163, 16, 131072 | i, TouchOption.Create(16).Margin(29, 29, 0, 0));
					
					g.SetColor(SC_WINDOW_BLACK);
					kairo.unity.ui.TextLayout.Draw(g, Skill.CATEGORY_NAME[s.category_], x+4, dispY+2, 128, 12, SC_WINDOW_BLACK, 0, 1);
					
					
					temp = 0;
					temp2 = 0;
					temp3 = 0;
					// For zh-CN and Thai, "Lv" is drawn at font size 8, and a new Font restores
					// the previous size afterwards; temp keeps that size between the two blocks.
					if(kairo.unity.util.Language.GetLanguageCode() == "zh-CN" || TH()){
						kairo.unity.ui.Font nf = new kairo.unity.ui.Font();
						temp = nf.GetSize();
						nf.SetSize(8, true);
						g.SetFont(nf);
						temp2 = 3;
						temp3 = -3;
					}
					kairo.unity.ui.TextLayout.Draw(g, "Lv", x +135+temp3, dispY+4+temp2, 17, 12, SC_WINDOW_BLACK, 0, 1);
					if(kairo.unity.util.Language.GetLanguageCode() == "zh-CN" || TH()){
						kairo.unity.ui.Font nf = new kairo.unity.ui.Font();
						nf.SetSize(temp, true);
						g.SetFont(nf);
					}
					
					apdat_.DrawNumImage(g, 3, (int)s.lv_, x + 135+14, dispY + 3);
				}

				apdat_.DrawVerticalScroll2(g, 221, 50, 4, 105, scrollValue_, ary1.Size()-1, 6);

				x = 120;
				y = 70;

				temp3 = 193;

				// With udArrowCnt 0, only two touch regions without an image are registered.
				// Otherwise two seb 28 arrows are drawn along with their touch areas.
				if(udArrowCnt == 0){
					kairo.unity.surface.TouchOption to1 = kairo.unity.surface.TouchOption.Create(2);
					kairo.unity.surface.TouchOption to2 = kairo.unity.surface.TouchOption.Create(2);
					surface.GameView.AddTouch(g, 2, x-25-5, y, 25, 30, 1376456, to1);
					surface.GameView.AddTouch(g, 2, x-25-5, y + temp3, 25, 30, 1376456, to2);
				} else {
					kairo.unity.surface.TouchOption to1 = kairo.unity.surface.TouchOption.Create();
					kairo.unity.surface.TouchOption to2 = kairo.unity.surface.TouchOption.Create();
					surface.GameView.AddTouch(g, 33, x, y+80-10, apdat_.resCom_.seb[28], 0, 17, to1.Margin(15, 15, 45, 0));
					surface.GameView.AddTouch(g, 33, x, y+temp3-23, apdat_.resCom_.seb[28], 1, 19, to2.Margin(15, 15, -5, 60));
				}
				
			} else if(type_ == TYPE_MENU_INFO){
				Menu menu = null;
				// Menu.menuSet_storeIndex and Menu.menuSet_index pick the slot; a slot holding
				// MENUSET_TOPINDEX has no menu.
				int[] setIndex = p_data.now_store[Menu.menuSet_storeIndex].menu_set;
				if(setIndex[Menu.menuSet_index] != MENUSET_TOPINDEX){
					menu = apdat_.menu_[setIndex[Menu.menuSet_index]];
				}
				surface.GameView.AddTouch(2);

				apdat_.DrawWindow(g, 226, 167, 0, LT("ﾒﾆｭｰ情報 <0>/<1>", ((Menu.menuSet_index + 1) + "\t" + setIndex.Length)));
				
				// frame_ % 20 / 5 steps from 0 to 3 every 5 frames, moving the two arrows apart by
				// up to 3 pixels.
				temp2 = (frame_ % 20 / 5);
				surface.GameView.AddTouch(g, 1, 40-temp2, 55, apdat_.resCom_.seb[28], 3, 16);
				surface.GameView.AddTouch(g, 1, 188+temp2, 55, apdat_.resCom_.seb[28], 0, 18);


				
				x = 120;
				y = 67+1;
				
				
				if(menu == null){
					g.SetColor(SC_WINDOW_BLACK);
					g.DrawString("設定なし", 120, y+5+1, Graphics.HCENTER);
					g.SetColor(SC_WINDOW_BLUE);
					g.DrawString("タッチで入れ替えができます", 120, 196, Graphics.HCENTER);
					// An empty slot returns here, so no detail box or scroll bar is drawn for it.
					return;
				} else {
					if(select_ == 0 || select_ == 1 || select_ == 2){
					
						// Icons sit on a 15-column sheet of 16-pixel cells, so icon 17 is read
						// from column 2, row 1, at (32, 16).
						g.DrawImage(apdat_.resCom_.img[112], 41, 67, menu.icon_%15 * 16, menu.icon_/15*16, 16, 16);
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(menu.name_, 59, 70);
						g.SetColor(SC_WINDOW_BLUE);
						g.DrawString("タッチで入れ替えができます", 120, 200+2, Graphics.HCENTER);
						Draw_star(g, 189, 69, menu.rank_, 6);
					}
				}
				

				if(select_ == 0){

					apdat_.DrawBox(g, 10, 44, 223, 230-43);
					
					x = 100;
					y = 117;
					
					g.SetColor(SC_WINDOW_BLACK);
					int dy = -6;
					for(i = 0;i < 3;i++){

						temp = 91;
						temp2 = 50+dy + i * 17;
						g.SetColor(Graphics.GetColorOfRGB(233, 233, 232));
						g.DrawRect(temp+0, temp2+0, 131, 16);
						g.SetColor(Graphics.GetColorOfRGB(191, 239, 243));
						g.FillRect(temp+1, temp2+1, 40, 15);
						g.SetColor(Graphics.GetColorOfRGB(233, 233, 232));
						g.DrawLine(temp+1+20, temp2+0, temp+1+20, temp2+15, 1);
						g.DrawLine(temp+1+105, temp2+0, temp+1+105, temp2+15, 1);
						g.SetColor(Graphics.GetColorOfRGB(238, 172, 120));
						g.FillRect(temp+1+105+1, temp2+1, 24, 15);

						g.SetColor(SC_WINDOW_BLUE);
						if(Jp()){
							if(i == 0){
								g.DrawString("価格", temp+23, temp2+2+1, Graphics.HCENTER);
							} else if(i == 1){
								g.DrawString("味", temp+23, temp2+2+1, Graphics.HCENTER);
							} else if(i == 2){
								g.DrawString("魅力", temp+23, temp2+2+1, Graphics.HCENTER);
							}
						} else {
							int dy2 = 1;

							PushFontSize(g, 10);
							if(i == 0){
								g.DrawString("価格", temp+23, temp2+2+dy2, Graphics.HCENTER);
							} else if(i == 1){
								g.DrawString("味", temp+23, temp2+2+dy2, Graphics.HCENTER);
							} else if(i == 2){
								g.DrawString("魅力", temp+23, temp2+2+dy2, Graphics.HCENTER);
							}
							BackFontSize(g);
						}
						
						dispX = temp;
						dispY = temp2;
		
						temp = 0;
						
						
						if(i == 0){
							temp2 = menu.GetMenuPrice();
							// si is the digit width plus one 8-pixel sign. A price of 1200 gives 4
							// * 8 + 8 = 40, so the digits start 20 left of dispX + 76 and the sign
							// follows 32 pixels later.
							int si = (StringEx.Length(JString.ValueOf(temp2)) * 8+8);
							if(Jp()){
								apdat_.DrawNumImageComma(g, 14, temp2, dispX+76-si/2, dispY+3+1, 0, 0, 1);
								apdat_.DrawSeb(g, dispX+76-si/2+(StringEx.Length(JString.ValueOf(temp2)) * 8), dispY+3+1, apdat_.resCom_.seb[14], apdat_.resCom_.img[20], 12);
							} else {
								apdat_.DrawMoney_en(g, 14, temp2, dispX+76-si/2+(StringEx.Length(JString.ValueOf(temp2)) * 8), dispY+3+1, 0, 0, 4);
							}
							temp = Menu.GetPriceGrade(menu.GetMenuPrice());
						} else if(i == 1){
							// Taste and charm are shown divided by 1000 but graded from the raw
							// value.
							apdat_.DrawNumImage(g, 14, menu.menu_taste_/1000, dispX+76, dispY+3+1, 0, 2);
							temp = Menu.GetMenuPGrade(menu.menu_taste_);
						} else if(i == 2){
							apdat_.DrawNumImage(g, 14, menu.menu_charm_/1000, dispX+76, dispY+3+1, 0, 2);
							temp = Menu.GetMenuPGrade(menu.menu_charm_);
						}
						
						
						
						apdat_.DrawSeb(g, dispX+120, dispY+14+1, apdat_.resCom_.seb[43], apdat_.resCom_.img[55], temp);
					}
					// tempNum adds the stock haveNum_ to the count of menu slots holding this menu
					// across all stores. With 3 in stock and 2 slots it is 5, and the second
					// figure shows 5 - 3 = 2.
					int tempNum = menu.haveNum_;
					for(i = 0;i < p_data.now_store.Length;i++){
						if(p_data.now_store[i] == null) continue;
						for(j = 0;j < p_data.now_store[i].menu_set.Length;j++){
							if(p_data.now_store[i].menu_set[j] == menu.id_){
								tempNum++;
							}
						}
					}
					
					if(Jp()){
						g.SetColor(SC_WINDOW_BLUE);
						g.DrawString(LT("", tempNum), 120-18, 153+2, Graphics.RIGHT);
						g.DrawString(LT("/ <0>個提供中", (tempNum-menu.haveNum_)), 120-4, 153+2, Graphics.HLEFT);
					} else {
						string base_ = LT("", tempNum);
						string next_ = LT("/ <0>個提供中", (tempNum-menu.haveNum_));
						int dp_width_1 = font_.StringWidth(base_);
						int dp_width_2 = font_.StringWidth(next_);
						// Other languages center both parts as one line around x 120. The first is
						// left-aligned at 120 minus half the total width, the second right-aligned
						// at 120 plus half.
						int dp_full_width = dp_width_1 + 4 + dp_width_2;
						g.SetColor(SC_WINDOW_BLUE);
						g.DrawString(LT("", tempNum), 120 - (dp_full_width/2), 153+2, Graphics.HLEFT);
						g.DrawString(LT("/ <0>個提供中", (tempNum-menu.haveNum_)), 120 + (dp_full_width/2), 153+2, Graphics.RIGHT);
					}

					g.SetColor(SC_WINDOW_BLUE);
					g.DrawString("仕入れ/月", 59, 175+1+1);

					temp = menu.GetMenuCost();
					
					if(Jp()){
						apdat_.DrawNumImageComma(g, 14, temp, 175, 178, 0, 0, 4);
						apdat_.DrawSeb(g, 176, 178, apdat_.resCom_.seb[14], apdat_.resCom_.img[20], 12);
					} else {
						apdat_.DrawMoney_en(g, 14, temp, 183, 178, 0, 0, 4);
					}
				} else if(select_ == 1){
					apdat_.DrawBox(g, 10, 44, 131-1, 230-43);
					apdat_.DrawBox(g, 133-1, 44, 223, 230-43);
					
					x = -6;
					y = 9+3;

					DrawGraph_menuElement(g, x, y, data.PlayerData.mdev_graphParam1, 
											data.PlayerData.mdev_graphParam2, frame_);
				
					x = 140;
					y = 87+3+2;
					int[] vParam = menu.v_param_;
					// Eight rows of v_param_, 14 pixels apart. The number style is 6 when
					// mdev_graphParam2 exceeds mdev_graphParam1 for that row, 14 when equal and 12
					// when lower.
					for(i = 0;i < 9 - 1;i++){
						dispY = y + i * 14;
						apdat_.DrawSeb(g, x-2, dispY, apdat_.resCom_.seb[57], apdat_.resCom_.img[82], i);

						g.SetColor(SC_WINDOW_BLACK);
						temp = 0;
						if(data.PlayerData.mdev_graphParam2[i] > data.PlayerData.mdev_graphParam1[i])
						{
							temp = 6;
						} else if(data.PlayerData.mdev_graphParam2[i] == data.PlayerData.mdev_graphParam1[i])
						{
							temp = 14;
						} else {
							temp = 12;
						}
						apdat_.DrawNumImage(g, temp, vParam[i], x+8+16, dispY+1, 0, 4);

						g.SetColor(Graphics.GetColorOfRGB(225, 222, 255));
						g.DrawRect(x-6, dispY-1, 85, 13);
					}
				} else if(select_ == 2){
					apdat_.DrawBox(g, 20, 42+3+9, 219, 145+36);
				}
				// select_ doubles as the scroll position for the detail pages.
				apdat_.DrawVerticalScroll2(g, 225, 45+2, 4, 115, select_, 1, 1);
			} else {

				// Types other than the four above are drawn by DrawMenuDevelopWindows.
				DrawMenuDevelopWindows(g);
			}
		
		
		}

	}
}
