/*
 * Draws the finance, store-popularity and end-of-game score screens, picks guest description
 * texts, and runs the frame-by-frame state machine behind the score tally. The drawing methods
 * read totals from p_data and the saved values in apdat_, then place text at fixed pixel positions
 * around a centre of x 120. English gets a smaller font and small offsets. Update_clearPoint and
 * Draw_clearPoint share clearPoint_mode, clearPoint_cnt, clearPoint_index and clearPoint_score:
 * the update moves the tally forward and adds points, and the draw shows the text for the current
 * mode. The update must run each frame so the counter and frame_ advance, and it saves the high
 * score when the tally ends.
 */
using System;
using kairo.unity.ui;
using kairo.unity.util;
using java.lang;

namespace form
{
	public partial class SubForm : MyFormBase
	{
		/// <summary>
		/// Draws the all-store report. With select_ 2 it shows the one slot of the 12-entry period
		/// arrays chosen by save_.ints[2]; with select_ 3 it sums all 12 slots. Each category row
		/// shows income in blue and cost in red, and a final row shows the totals.
		/// </summary>
		public void Draw_storeReport(Graphics g)
		{
			int y = 64;
			g.SetColor(SC_WINDOW_BLACK);
			if (SubForm.Jp())
			{
				// Anchor 2 centres the title on x 120, the middle of the 240-pixel-wide clip strip
				// used below.
				g.DrawString(MyFormBase.LT("<0> 全店舗", this.apdat_.save_.strs[0]), 120, y, 2);
			}
			else
			{
				MyFormBase.PushFontSize(g, 10);
				g.DrawString(MyFormBase.LT("<0> 全店舗", this.apdat_.save_.strs[0]), 120, y + 1, 2);
				MyFormBase.BackFontSize(g);
			}
			// Two clerks are taken from p_data.clerks at subWin_topClerkId and the next index, so
			// the list must hold at least topClerkId + 2 entries.
			data.ClerkData clerkData = this.apdat_.clerkData_[((JInteger)this.p_data.clerks.ElementAt(this.p_data.subWin_topClerkId)).IntValue()];
			data.ClerkData clerkData2 = this.apdat_.clerkData_[((JInteger)this.p_data.clerks.ElementAt(this.p_data.subWin_topClerkId + 1)).IntValue()];
			game.Human human = SubForm.tempDisp_human;
			// Clips the clerk sprites to a 20-pixel strip starting 5 pixels above the title, so
			// only their top part shows beside the heading; PopClip below must pair with this
			// push.
			g.ClipRect(0, y - 5, 240, 20, true);
			if (SubForm.Jp())
			{
				game.HumanManager.Draw_clerk(g, human, 42, y + 26, clerkData.id_, 13, 1, clerkData.jobInfo_, false, clerkData.job_);
				game.HumanManager.Draw_clerk(g, human, 198, y + 26, clerkData2.id_, 13, 2, clerkData2.jobInfo_, false, clerkData2.job_);
			}
			else
			{
				game.HumanManager.Draw_clerk(g, human, 36, y + 26, clerkData.id_, 13, 1, clerkData.jobInfo_, false, clerkData.job_);
				game.HumanManager.Draw_clerk(g, human, 204, y + 26, clerkData2.id_, 13, 2, clerkData2.jobInfo_, false, clerkData2.job_);
			}
			g.PopClip();
			y = 85;
			int x = 29;
			g.SetColor(SC_WINDOW_BLACK);
			if (SubForm.Jp())
			{
				if (this.select_ == 2)
				{
					g.DrawString("月間", x, y);
				}
				else if (this.select_ == 3)
				{
					g.DrawString("年間", x, y);
				}
				g.SetColor(SC_WINDOW_GRAY);
				g.DrawString("収入", x + 69, y);
				g.DrawString("支出", x + 145, y);
			}
			else
			{
				int fontOffset = 1;
				MyFormBase.PushFontSize(g, 10);
				if (this.select_ == 2)
				{
					g.DrawString("月間", x, y + fontOffset);
				}
				else if (this.select_ == 3)
				{
					g.DrawString("年間", x, y + fontOffset);
				}
				g.SetColor(SC_WINDOW_GRAY);
				g.DrawString("収入", x + 69, y + fontOffset);
				g.DrawString("支出", x + 145, y + fontOffset);
				MyFormBase.BackFontSize(g);
			}
			y = 101;
			// The last label must stay the totals row: the loops draw every earlier row first and
			// add it into incomeTotal and costTotal, and the last row prints whatever has been
			// added so far.
			string[] labels = new string[]
			{
				"建設費",
				"店舗",
				"店員",
				"投資",
				"その他",
				"合計"
			};
			// incomeTotal and costTotal hold the running income and cost totals in whole yen; sum is
			// scratch space for the yearly per-row sums.
			int sum = 0;
			int incomeTotal = 0;
			int costTotal = 0;
			g.SetColor(Graphics.GetColorOfRGB(200, 200, 245));
			for (int i = 0; i < labels.Length; i++)
			{
				// Draws a separator 2 pixels above each 16-pixel row, starting at y 99 for the
				// first row.
				g.DrawLine(24, y + i * 16 - 2, 216, y + i * 16 - 2, 1);
			}
			if (this.select_ == 2)
			{
				MyFormBase.PushFontSize(g, 10);
				int fontOffset = 0;
				if (SubForm.En())
				{
					// English text is drawn one pixel lower in the rows below.
					fontOffset = 1;
				}
				for (int j = 0; j < labels.Length; j++)
				{
					if (j == labels.Length - 1)
					{
						g.SetColor(SC_WINDOW_BLUE);
						g.DrawString(labels[j], x, y + j * 16 + fontOffset);
						g.SetColor(SC_WINDOW_BLUE);
						// Totals are divided once, after summing, so truncation can differ from
						// the shown rows: two rows of 15,000 each show 1 and 1, while the total of
						// 30,000 shows 3.
						g.DrawString(MyFormBase.YEN("万", incomeTotal / 10000), 138, y + j * 16 + fontOffset, 4);
						g.SetColor(SC_WINDOW_RED);
						g.DrawString(MyFormBase.YEN("万", costTotal / 10000), 220, y + j * 16 + fontOffset, 4);
					}
					else
					{
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(labels[j], x, y + j * 16 + fontOffset);
						// The store row (index 1) is built from per-store income instead of
						// player_report, summing only store slots that are not null.
						if (j == 1)
						{
							int storeIncome = 0;
							int storeCost = 0;
							for (int k = 0; k < this.p_data.now_store.Length; k++)
							{
								if (this.p_data.now_store[k] != null)
								{
									// In player_income[k][0][period], the last index 0 holds
									// income and 1 holds cost, the same layout as player_report.
									storeIncome += this.p_data.player_income[k][0][this.apdat_.save_.ints[2]][0];
									storeCost += this.p_data.player_income[k][0][this.apdat_.save_.ints[2]][1];
								}
							}
							g.SetColor(SC_WINDOW_BLUE);
							g.DrawString(MyFormBase.YEN("万", storeIncome / 10000), 138, y + j * 16 + fontOffset, 4);
							incomeTotal += storeIncome;
							g.SetColor(SC_WINDOW_RED);
							g.DrawString(MyFormBase.YEN("万", storeCost / 10000), 220, y + j * 16 + fontOffset, 4);
							costTotal += storeCost;
						}
						else
						{
							g.SetColor(SC_WINDOW_BLUE);
							// Integer division by 10,000 gives the figure in 万 units and drops the
							// rest: 123,456,789 becomes 12,345.
							g.DrawString(MyFormBase.YEN("万", this.p_data.player_report[j][0][this.apdat_.save_.ints[2]][0] / 10000), 138, y + j * 16 + fontOffset, 4);
							incomeTotal += this.p_data.player_report[j][0][this.apdat_.save_.ints[2]][0];
							g.SetColor(SC_WINDOW_RED);
							g.DrawString(MyFormBase.YEN("万", this.p_data.player_report[j][0][this.apdat_.save_.ints[2]][1] / 10000), 220, y + j * 16 + fontOffset, 4);
							costTotal += this.p_data.player_report[j][0][this.apdat_.save_.ints[2]][1];
						}
					}
				}
				MyFormBase.BackFontSize(g);
				y = 203;
				g.SetColor(SC_WINDOW_BLUE);
				g.DrawString("来客数", 48, y);
				int guests = 0;
				// The guest count reads only the first three store slots and skips empty ones.
				for (int l = 0; l < 3; l++)
				{
					if (this.p_data.now_store[l] != null)
					{
						guests += this.p_data.player_restComeNum[l][this.apdat_.save_.ints[2]];
					}
				}
				// The count is drawn with thousands separators and anchor 4, which the amount
				// columns also use for right-edge alignment.
				g.DrawString(MyFormBase.LT("<0>人", main.AppData.CommaSeparate(guests)), 194, y, 4);
			}
			else
			{
				// The yearly branch uses the same row layout as the monthly branch, with every
				// cell summed over the 12 period slots.
				int fontOffset = (!SubForm.En()) ? 0 : 1;
				MyFormBase.PushFontSize(g, 10);
				for (int m = 0; m < labels.Length; m++)
				{
					if (m == labels.Length - 1)
					{
						g.SetColor(SC_WINDOW_BLUE);
						g.DrawString(labels[m], x, y + m * 16 + fontOffset);
						g.SetColor(SC_WINDOW_BLUE);
						g.DrawString(MyFormBase.YEN("万", incomeTotal / 10000), 138, y + m * 16 + fontOffset, 4);
						g.SetColor(SC_WINDOW_RED);
						g.DrawString(MyFormBase.YEN("万", costTotal / 10000), 220, y + m * 16 + fontOffset, 4);
					}
					else
					{
						// sum is cleared before each row so the income sum starts at zero; it is
						// cleared again between the income and cost sums.
						sum = 0;
						g.SetColor(SC_WINDOW_BLACK);
						g.DrawString(labels[m], x, y + m * 16 + fontOffset);
						if (m == 1)
						{
							int storeIncome = 0;
							int storeCost = 0;
							for (int n = 0; n < this.p_data.now_store.Length; n++)
							{
								if (this.p_data.now_store[n] != null)
								{
									// Yearly store figures add all 12 slots of each open store, so
									// with three stores the row sums 36 entries.
									for (int period = 0; period < 12; period++)
									{
										storeIncome += this.p_data.player_income[n][0][period][0];
										storeCost += this.p_data.player_income[n][0][period][1];
									}
								}
							}
							g.SetColor(SC_WINDOW_BLUE);
							g.DrawString(MyFormBase.YEN("万", storeIncome / 10000), 138, y + m * 16 + fontOffset, 4);
							incomeTotal += storeIncome;
							g.SetColor(SC_WINDOW_RED);
							g.DrawString(MyFormBase.YEN("万", storeCost / 10000), 220, y + m * 16 + fontOffset, 4);
							costTotal += storeCost;
						}
						else
						{
							g.SetColor(SC_WINDOW_BLUE);
							for (int period = 0; period < 12; period++)
							{
								sum += this.p_data.player_report[m][0][period][0];
							}
							g.DrawString(MyFormBase.YEN("万", sum / 10000), 138, y + m * 16 + fontOffset, 4);
							incomeTotal += sum;
							sum = 0;
							g.SetColor(SC_WINDOW_RED);
							for (int period = 0; period < 12; period++)
							{
								sum += this.p_data.player_report[m][0][period][1];
							}
							g.DrawString(MyFormBase.YEN("万", sum / 10000), 220, y + m * 16 + fontOffset, 4);
							costTotal += sum;
						}
					}
				}
				MyFormBase.BackFontSize(g);
				sum = 0;
				y = 203;
				g.SetColor(SC_WINDOW_BLUE);
				g.DrawString("来客数", 48, y);
				int guests = 0;
				// As in the monthly view, only the first three store slots count toward guests.
				for (int store = 0; store < 3; store++)
				{
					if (this.p_data.now_store[store] != null)
					{
						for (int period = 0; period < 12; period++)
						{
							guests += this.p_data.player_restComeNum[store][period];
						}
					}
				}
				g.DrawString(MyFormBase.LT("<0>人", main.AppData.CommaSeparate(guests)), 194, y, 4);
			}
		}

		/// <summary>
		/// Draws the popularity chart for one store. nowStore_index only sets the title number and
		/// name; the six bars read data.Store.generation_eva, which is reached through the type
		/// rather than the store. The slot at nowStore_index must not be null, because store.name_
		/// is read.
		/// </summary>
		public void Draw_storePopularBar(Graphics g, int nowStore_index)
		{
			data.Store store = this.p_data.now_store[nowStore_index];
			int titleY = 64;
			g.SetColor(SC_WINDOW_BLACK);
			if (SubForm.Jp())
			{
				// The tab joins the two values that LT puts into its <0> and <1> slots, here the
				// 1-based store number and the name.
				g.DrawString(MyFormBase.LT("<0>号店 <1>", nowStore_index + 1 + "\t" + store.name_), 120, titleY, 2);
			}
			else
			{
				MyFormBase.PushFontSize(g, 10);
				g.DrawString(MyFormBase.LT("<0>号店 <1>", nowStore_index + 1 + "\t" + store.name_), 120, titleY + 1, 2);
				MyFormBase.BackFontSize(g);
			}
			// Same clerk pair and 20-pixel clip as the finance report, so both screens share one
			// header layout.
			data.ClerkData clerkData = this.apdat_.clerkData_[((JInteger)this.p_data.clerks.ElementAt(this.p_data.subWin_topClerkId)).IntValue()];
			data.ClerkData clerkData2 = this.apdat_.clerkData_[((JInteger)this.p_data.clerks.ElementAt(this.p_data.subWin_topClerkId + 1)).IntValue()];
			game.Human human = SubForm.tempDisp_human;
			g.ClipRect(0, titleY - 5, 240, 20, true);
			if (SubForm.Jp())
			{
				game.HumanManager.Draw_clerk(g, human, 42, titleY + 26, clerkData.id_, 13, 1, clerkData.jobInfo_, false, clerkData.job_);
				game.HumanManager.Draw_clerk(g, human, 198, titleY + 26, clerkData2.id_, 13, 2, clerkData2.jobInfo_, false, clerkData2.job_);
			}
			else
			{
				game.HumanManager.Draw_clerk(g, human, 36, titleY + 26, clerkData.id_, 13, 1, clerkData.jobInfo_, false, clerkData.job_);
				game.HumanManager.Draw_clerk(g, human, 204, titleY + 26, clerkData2.id_, 13, 2, clerkData2.jobInfo_, false, clerkData2.job_);
			}
			g.PopClip();
			int y = 82;
			g.SetColor(SC_WINDOW_BLUE);
			g.DrawString("お客さんの人気", 120, y, 2);
			y = 95;
			int rowY;
			int x;
			int i = 0;
			// One row for each of six age groups, 17 pixels apart from y 96; i also picks the icon
			// frame passed to DrawSeb and the entry in Generation.NAME.
			while (i < 6)
			{
				rowY = y + 1 + i * 17;
				x = 22;
				this.apdat_.DrawSeb(g, x, rowY, this.apdat_.resCom_.seb[63], this.apdat_.resCom_.img[77], i);
				g.SetColor(Graphics.GetColorOfRGB(221, 190, 195));
				g.DrawLine(x, rowY + 16, x + 194, rowY + 16, 1f);
				x += 17;
				g.SetColor(SC_WINDOW_BLACK);
				if (SubForm.Jp())
				{
					g.DrawString(data.Generation.NAME[i], x, rowY + 2);
				}
				else
				{
					MyFormBase.PushFontSize(g, 10);
					g.DrawString(data.Generation.NAME[i], x, rowY + 2);
					MyFormBase.BackFontSize(g);
				}
				x += 41;
				// Two hearts mark the two bar segments, matching the legend drawn below: the first
				// style pairs with the first value and the second with the second.
				Draw_heart(g, x, rowY + 1, 2, true);
				Draw_heart(g, x + 4, rowY + 1 + 7, 2, false);
				x += 14;
				g.SetColor(Graphics.GetColorOfRGB(104, 23, 40));
				// The bar is a 91 by 5 outline around a dark 90 by 4 fill, so 90 pixels is the
				// full width.
				g.DrawRect(x, rowY + 5, 91f, 5f);
				g.SetColor(Graphics.GetColorOfRGB(46, 65, 46));
				g.FillRect(x + 1, rowY + 5 + 1, 90f, 4f);
				// Both values are mapped from the 0–100 range onto 0–90 pixels, and the segments
				// are drawn one after the other.
				int populationWidth = game.GameUtil.RateConvert(data.Store.generation_eva[i][0], 0, 100, 0, 90, true);
				int popularWidth = game.GameUtil.RateConvert(data.Store.generation_eva[i][1], 0, 100, 0, 90, true);
				// The second segment is cut so that both fit in 90 pixels: values 60 and 50 map to
				// 54 and 45, which is 99, so the pink part shrinks to 36.
				if (populationWidth + popularWidth > 90)
				{
					popularWidth = 90 - populationWidth;
				}
				g.SetColor(Graphics.GetColorOfRGB(170, 239, 170));
				g.FillRect(x + 1, rowY + 5 + 1, populationWidth, 4f);
				g.SetColor(Graphics.GetColorOfRGB(255, 154, 255));
				g.FillRect(x + 1 + populationWidth, rowY + 5 + 1, popularWidth, 4f);
				x += 119;
				// The number is the raw sum of both values, not the clipped bar, so it can go
				// above 100, for example 110 for 60 and 50.
				this.apdat_.DrawNumImage(g, 6, data.Store.generation_eva[i][0] + data.Store.generation_eva[i][1], x, rowY + 4, 0, 4);
				i++;
			}
			x = 21;
			rowY = y;
			g.SetColor(Graphics.GetColorOfRGB(221, 190, 195));
			g.DrawRect(x, rowY, 195f, 102f);
			// The vertical line at x 78 splits the icon and name column from the bars; the frame's
			// 102-pixel height fits six 17-pixel rows.
			g.DrawLine(x + 57, rowY, x + 57, rowY + 101, 1);
			if (SubForm.Jp())
			{
				// The Japanese legend uses two fixed 74-pixel boxes, each with a tinted 18-pixel
				// heart cell and a white text cell.
				x = 33;
				rowY = 202;
				g.SetColor(Graphics.GetColorOfRGB(242, 221, 225));
				g.DrawRect(x, rowY, 74f, 15f);
				g.FillRect(x + 1, rowY + 1, 18f, 14f);
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				g.FillRect(x + 20 - 1, rowY + 1, 55f, 14f);
				Draw_heart(g, x + 5, rowY + 4, 2, true);
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString("地域人口", x + 22, rowY + 2);
				x = 134;
				rowY = 202;
				g.SetColor(Graphics.GetColorOfRGB(242, 221, 225));
				g.DrawRect(x, rowY, 74f, 15f);
				g.FillRect(x + 1, rowY + 1, 18f, 14f);
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				g.FillRect(x + 20 - 1, rowY + 1, 55f, 14f);
				Draw_heart(g, x + 5, rowY + 4, 2, false);
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString("店舗人気", x + 22, rowY + 2);
			}
			else
			{
				int fontOffset = 2;
				MyFormBase.PushFontSize(g, 8);
				string leftLabel = "地域人口";
				string rightLabel = "店舗人気";
				// English boxes are sized to their text: a 20-pixel heart cell plus the text width
				// plus 4 pixels of padding, measured in the 8-point font pushed above.
				int leftWidth = 20 + g.GetFont(null).StringWidth(leftLabel) + 4;
				int rightWidth = 20 + g.GetFont(null).StringWidth(rightLabel) + 4;
				int leftBoxWidth = leftWidth;
				int rightBoxWidth = rightWidth;
				// Both boxes and a 12-pixel gap are centred on x 120. With box widths 64 and 74
				// the total is 150, so the left box starts at 45 and ends at 109, and the right
				// box starts at 120 + 75 − 74 = 121.
				x = 120 - (leftWidth + rightWidth + 12) / 2;
				rowY = 202;
				int boxHeight = 15;
				g.SetColor(Graphics.GetColorOfRGB(242, 221, 225));
				g.DrawRect(x, rowY, leftBoxWidth, boxHeight);
				g.FillRect(x + 1, rowY + 1, 18f, boxHeight - 1);
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				g.FillRect(x + 20, rowY + 1, leftBoxWidth - 19, boxHeight - 1);
				Draw_heart(g, x + 5, rowY + 4, 2, true);
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(leftLabel, x + 22, rowY + 2 + fontOffset);
				x = 120 + (leftWidth + rightWidth + 12) / 2 - rightWidth;
				rowY = 202;
				g.SetColor(Graphics.GetColorOfRGB(242, 221, 225));
				g.DrawRect(x, rowY, rightBoxWidth, boxHeight);
				g.FillRect(x + 1, rowY + 1, 18f, boxHeight - 1);
				g.SetColor(Graphics.GetColorOfRGB(255, 255, 255));
				g.FillRect(x + 20, rowY + 1, rightBoxWidth - 19, boxHeight - 1);
				Draw_heart(g, x + 5, rowY + 4, 2, false);
				g.SetColor(SC_WINDOW_BLACK);
				g.DrawString(rightLabel, x + 22, rowY + 2 + fontOffset);
				MyFormBase.BackFontSize(g);
			}
		}

		/// <summary>
		/// Picks a guest remark from GUESTINFO_EVA_MEM by the guest's strongest w_element_ and an
		/// age band.
		/// </summary>
		private string GetGuestMessage(data.Guest guest)
		{
			// Age band is generation_ halved and capped at 2: generation 3 gives 1, and 5 gives 2.
			int ageBand = guest.generation_ / 2;
			if (ageBand > 2)
			{
				ageBand = 2;
			}
			int bestIndex = 0;
			int bestValue = 0;
			// The strict comparison keeps the first maximum on ties: {3, 7, 7, 1} picks index 1.
			// If no element is above 0, index 0 is used.
			for (int i = 0; i < guest.w_element_.Length; i++)
			{
				if (bestValue < guest.w_element_[i])
				{
					bestValue = guest.w_element_[i];
					bestIndex = i;
				}
			}
			return SubForm.GUESTINFO_EVA_MEM[bestIndex][ageBand];
		}

		private string GetGuestEatMem(data.Guest guest)
		{
			// Maps appetite from 0–100 onto the table's index range, so the table may be any
			// length and the last index stays inside it.
			int index = game.GameUtil.RateConvert(guest.appetite_, 0, 100, 0, SubForm.GUESTINFO_EAT_MEM.Length - 1, true);
			return SubForm.GUESTINFO_EAT_MEM[index];
		}

		private string GetGuestFriendMem(data.Guest guest)
		{
			int index = game.GameUtil.RateConvert(guest.friend_, 0, 100, 0, SubForm.GUESTINFO_FRIEND_MEM.Length - 1, true);
			return SubForm.GUESTINFO_FRIEND_MEM[index];
		}

		/// <summary>
		/// Clears the new_ mark on every furniture set listed in ary1; entries of -1 are empty and
		/// skipped.
		/// </summary>
		public void UpdateFSetNewMark()
		{
			for (int i = 0; i < this.ary1.Size(); i++)
			{
				int setIndex = ((JInteger)this.ary1.ElementAt(i)).IntValue();
				if (setIndex != -1)
				{
					this.apdat_.furnitureSet_[setIndex].new_ = false;
				}
			}
		}

		/// <summary>
		/// Moves the clear-point tally forward one frame. Each mode waits until clearPoint_cnt
		/// reaches CLEARPOINT_ANIMETIME[mode], then moves to the next mode. Modes 1 to 3 show one
		/// of six items, and mode 5 loops back to 1 for the next item. Mode 4 is the new-record
		/// step, 6 records the result, and 7 has no branch here, so the tally stays there. The
		/// table is indexed by mode, so it needs an entry for every mode reached, 7 included.
		/// </summary>
		public void Update_clearPoint()
		{
			// The modulo wraps frame_ to 0 one step before int.MaxValue, so frame_ never overflows
			// and stays non-negative for the blink tests.
			this.frame_ = (this.frame_ + 1) % 2147483647;
			if (this.clearPoint_cnt < SubForm.CLEARPOINT_ANIMETIME[this.clearPoint_mode])
			{
				this.clearPoint_cnt++;
				// With the debug flag set, holding key state 64 jumps straight to the end of the
				// current step.
				if (kairo.common.cfg.Config.DEBUG_CMD && this.canvas_.CheckKeyState(64))
				{
					this.clearPoint_cnt = SubForm.CLEARPOINT_ANIMETIME[this.clearPoint_mode];
				}
				// Points are added only on the frame the counter first reaches the limit; after
				// that the counter stops rising, so each item in mode 3 adds once.
				if (this.clearPoint_cnt == SubForm.CLEARPOINT_ANIMETIME[this.clearPoint_mode])
				{
					if (this.clearPoint_mode == 3)
					{
						// clear_point[index][1] holds the points awarded for that item, and [0]
						// holds the raw figure that Draw_clearPoint shows in mode 1.
						if (this.clearPoint_index == 0)
						{
							this.clearPoint_score += this.p_data.clear_point[0][1];
						}
						else if (this.clearPoint_index == 1)
						{
							this.clearPoint_score += this.p_data.clear_point[1][1];
						}
						else if (this.clearPoint_index == 2)
						{
							this.clearPoint_score += this.p_data.clear_point[2][1];
						}
						else if (this.clearPoint_index == 3)
						{
							this.clearPoint_score += this.p_data.clear_point[3][1];
						}
						else if (this.clearPoint_index == 4)
						{
							this.clearPoint_score += this.p_data.clear_point[4][1];
						}
						else if (this.clearPoint_index == 5)
						{
							this.clearPoint_score += this.p_data.clear_point[5][1];
						}
					}
				}
			}
			if (this.clearPoint_cnt >= SubForm.CLEARPOINT_ANIMETIME[this.clearPoint_mode])
			{
				if (this.clearPoint_mode == 0)
				{
					// Modes 0, 3 and 6 wait for input or finish the tally; modes 1, 2, 4 and 5
					// pass on by themselves once their time has run.
					if (this.canvas_.CheckKeyPulse(1048576))
					{
						this.clearPoint_cnt = 0;
						this.clearPoint_mode = 1;
					}
				}
				else if (this.clearPoint_mode == 1)
				{
					this.clearPoint_cnt = 0;
					this.clearPoint_mode = 2;
				}
				else if (this.clearPoint_mode == 2)
				{
					this.clearPoint_cnt = 0;
					this.clearPoint_mode = 3;
				}
				else if (this.clearPoint_mode == 3)
				{
					if (this.canvas_.CheckKeyPulse(1048576))
					{
						this.clearPoint_cnt = 0;
						// After the sixth item, index 6, the tally goes to mode 4 only if the
						// score beats the stored high score, and to mode 6 otherwise.
						this.clearPoint_index++;
						this.clearPoint_mode = 5;
						if (this.clearPoint_index < 6)
						{
							this.clearPoint_mode = 5;
						}
						else if (this.clearPoint_score > this.clearPoint_highScore)
						{
							this.clearPoint_mode = 4;
						}
						else
						{
							this.clearPoint_mode = 6;
						}
					}
				}
				else if (this.clearPoint_mode == 4)
				{
					this.clearPoint_cnt = 0;
					this.clearPoint_mode = 6;
				}
				else if (this.clearPoint_mode == 5)
				{
					this.clearPoint_cnt = 0;
					this.clearPoint_mode = 1;
				}
				else if (this.clearPoint_mode == 6)
				{
					// The form is popped and the high score worked out in the same frame, and mode
					// 7 then stops this branch from running again.
					this.formMan_.Pop();
					this.apdat_.PlayBgm(1);
					if (this.clearPoint_score > this.clearPoint_highScore)
					{
						// The trophy tier is chosen from the final score: 100,000 or more gives 4,
						// 75,000 gives 3, 50,000 gives 2, and any other new record gives 1, so a
						// score of 80,000 stores 3.
						if (this.clearPoint_score >= 100000L)
						{
							this.apdat_.sysSave_.ints[10] = 4;
						}
						else if (this.clearPoint_score >= 75000L)
						{
							this.apdat_.sysSave_.ints[10] = 3;
						}
						else if (this.clearPoint_score >= 50000L)
						{
							this.apdat_.sysSave_.ints[10] = 2;
						}
						else
						{
							this.apdat_.sysSave_.ints[10] = 1;
						}
						// Event 20 gets the score and the trophy name joined by a tab; TROPHY_NAME
						// is indexed by tier 1–4.
						this.apdat_.ExecEvent(20, main.AppData.CommaSeparate(this.clearPoint_score) + "\t" + MyFormBase.LT(SubForm.TROPHY_NAME[(int)this.apdat_.sysSave_.ints[10]]), null);
						// The new record and the current save's name are stored in the system
						// save, which SaveSystem writes just below.
						this.apdat_.sysSave_.lngs[0] = this.clearPoint_score;
						this.apdat_.sysSave_.strs[0] = this.apdat_.save_.strs[0];
					}
					else
					{
						this.apdat_.ExecEvent(21, main.AppData.CommaSeparate(this.clearPoint_score), null);
					}
					this.clearPoint_cnt = 0;
					this.clearPoint_mode = 7;
					// A failed save is logged and the tally still ends, because the mode was
					// already set to 7.
					try
					{
						this.apdat_.SaveSystem();
					}
					catch (Exception e)
					{
						Log.Info(e);
					}
				}
			}
		}

		/// <summary>
		/// Draws the tally window for the current clearPoint_mode. Text appears 15 frames into a
		/// step, and two-line messages show the second line at the midpoint (time + 15) / 2; for a
		/// time of 45 the lines appear at frames 15 and 30.
		/// </summary>
		public void Draw_clearPoint(Graphics g)
		{
			Font font = g.GetFont(null);
			this.apdat_.DrawWindow(g, 222, 155, 0, "ｸﾘｱﾎﾟｲﾝﾄ発表");
			this.apdat_.DrawBox(g, 17, 81, 224, 177);
			int y = 105;
			g.DrawImage(this.apdat_.resCom_.img[130], 30f, (float)y);
			this.apdat_.DrawBox(g, 21, 97, 218, 149, -12);
			y = 181;
			if (this.clearPoint_mode == 4)
			{
				int blink = 0;
				// The precedence gives (frame_ % 6) * 2, so blink is 1 for three frames out of six
				// and the two characters switch pose frames in the new-record step.
				if (this.frame_ % 6 * 2 < 6)
				{
					blink = 1;
				}
				this.apdat_.DrawSeb(g, 190, y, this.apdat_.resCom_.seb[33], this.apdat_.resCom_.img[200], blink + 3);
				this.apdat_.DrawSeb(g, 51, y, this.apdat_.resCom_.seb[62], this.apdat_.resCom_.img[199], blink + 3);
			}
			else
			{
				this.apdat_.DrawSeb(g, 190, y, this.apdat_.resCom_.seb[33], this.apdat_.resCom_.img[200], 0);
				this.apdat_.DrawSeb(g, 51, y, this.apdat_.resCom_.seb[62], this.apdat_.resCom_.img[199], 1);
			}
			if (this.clearPoint_mode == 0)
			{
				if (this.clearPoint_cnt >= 15)
				{
					y = 105;
					g.SetColor(SubForm.SC_WINDOW_BLACK);
					g.DrawString(MyFormBase.LT("それではさっそく"), 120, y, 2);
					if (this.clearPoint_cnt >= (SubForm.CLEARPOINT_ANIMETIME[this.clearPoint_mode] + 15) / 2)
					{
						y += 22;
						g.DrawString(MyFormBase.LT("ｸﾘｱﾎﾟｲﾝﾄの計算に入ります。"), 120, y, 2);
					}
				}
				// The prompt icon shows only once the step has finished and the update waits for
				// input. It blinks on for frames 21–39 of every 40.
				if (this.clearPoint_cnt == SubForm.CLEARPOINT_ANIMETIME[this.clearPoint_mode] && this.frame_ % 40 > 20)
				{
					this.apdat_.DrawSeb(g, 213, 179, this.apdat_.resCom_.seb[29], this.apdat_.resCom_.img[43], 0);
				}
			}
			else if (this.clearPoint_mode == 1)
			{
				if (this.clearPoint_cnt >= 15)
				{
					y = 105;
					g.SetColor(SubForm.SC_WINDOW_BLACK);
					g.DrawString(data.PlayerData.CPOINT_STR[this.clearPoint_index][0], 120, y, 2);
					if (this.clearPoint_cnt >= (SubForm.CLEARPOINT_ANIMETIME[this.clearPoint_mode] + 15) / 2)
					{
						y += 22;
						// Item 0 is shown as a yen amount, item 5 shows its awarded points, and
						// the others show their raw figure; each is followed by its unit text from
						// CPOINT_STR.
						if (this.clearPoint_index == 0)
						{
							g.DrawString(MyFormBase.LT("<0>", MyFormBase.YEN("円", this.p_data.clear_point[this.clearPoint_index][0])), 120, y, 2);
						}
						else if (this.clearPoint_index == 5)
						{
							g.DrawString(MyFormBase.LT("<0><1>", main.AppData.CommaSeparate(this.p_data.clear_point[this.clearPoint_index][1]) + "\t" + MyFormBase.LT(data.PlayerData.CPOINT_STR[this.clearPoint_index][1])), 120, y, 2);
						}
						else
						{
							g.DrawString(MyFormBase.LT("<0><1>", main.AppData.CommaSeparate(this.p_data.clear_point[this.clearPoint_index][0]) + "\t" + MyFormBase.LT(data.PlayerData.CPOINT_STR[this.clearPoint_index][1])), 120, y, 2);
						}
					}
				}
			}
			else if (this.clearPoint_mode == 2)
			{
				if (this.clearPoint_cnt >= 15)
				{
					y = 117;
					g.SetColor(SubForm.SC_WINDOW_BLACK);
					g.DrawString("ｸﾘｱﾎﾟｲﾝﾄに…", 120, y, 2);
				}
			}
			else if (this.clearPoint_mode == 3)
			{
				if (this.clearPoint_cnt >= 15)
				{
					string s = string.Empty;
					if (this.clearPoint_index == 0)
					{
						s = main.AppData.CommaSeparate(this.p_data.clear_point[0][1]);
					}
					else if (this.clearPoint_index == 1)
					{
						s = main.AppData.CommaSeparate(this.p_data.clear_point[1][1]);
					}
					else if (this.clearPoint_index == 2)
					{
						s = main.AppData.CommaSeparate(this.p_data.clear_point[2][1]);
					}
					else if (this.clearPoint_index == 3)
					{
						s = main.AppData.CommaSeparate(this.p_data.clear_point[3][1]);
					}
					else if (this.clearPoint_index == 4)
					{
						s = main.AppData.CommaSeparate(this.p_data.clear_point[4][1]);
					}
					else if (this.clearPoint_index == 5)
					{
						s = main.AppData.CommaSeparate(this.p_data.clear_point[5][1]);
					}
					string text = MyFormBase.LT("点追加!!");
					// Centres the points and the suffix text as one line with a 6-pixel gap:
					// widths of 30 and 50 start the points at 120 − 43 = 77.
					int x = 120 - (font.StringWidth(s) + 6 + font.StringWidth(text)) / 2;
					y = 117;
					g.SetColor(SubForm.SC_WINDOW_BLUE);
					g.DrawString(s, x, y);
					x += font.StringWidth(s) + 6;
					g.SetColor(SubForm.SC_WINDOW_BLACK);
					g.DrawString(text, x, y);
				}
				if (this.clearPoint_cnt == SubForm.CLEARPOINT_ANIMETIME[this.clearPoint_mode] && this.frame_ % 40 > 20)
				{
					this.apdat_.DrawSeb(g, 213, 179, this.apdat_.resCom_.seb[29], this.apdat_.resCom_.img[43], 0);
				}
			}
			else if (this.clearPoint_mode == 5)
			{
				if (this.clearPoint_cnt >= 15)
				{
					y = 117;
					g.SetColor(SubForm.SC_WINDOW_BLACK);
					g.DrawString("つづきまして…", 120, y, 2);
				}
			}
			else if (this.clearPoint_mode == 6)
			{
				if (this.clearPoint_cnt >= 15)
				{
					y = 105;
					g.SetColor(SubForm.SC_WINDOW_BLACK);
					g.DrawString("ｸﾘｱﾎﾟｲﾝﾄの計算は", 120, y, 2);
					if (this.clearPoint_cnt >= (SubForm.CLEARPOINT_ANIMETIME[this.clearPoint_mode] + 15) / 2)
					{
						y += 22;
						g.DrawString("以上となります。", 120, y, 2);
					}
				}
				if (this.clearPoint_cnt == SubForm.CLEARPOINT_ANIMETIME[this.clearPoint_mode] && this.frame_ % 40 > 20)
				{
					this.apdat_.DrawSeb(g, 213, 167, this.apdat_.resCom_.seb[29], this.apdat_.resCom_.img[43], 0);
				}
			}
			y = 78;
			g.SetColor(SubForm.SC_WINDOW_BLACK);
			// Non-English text is right-aligned at x 93 with anchor 4; English is drawn from x 33
			// with anchor 1.
			if (!SubForm.En())
			{
				g.DrawString("現在ﾎﾟｲﾝﾄ:", 93, y, 4);
			}
			else
			{
				g.DrawString("現在ﾎﾟｲﾝﾄ:", 33, y, 1);
			}
			// The running score reflects points added so far, so it rises on the frame each item
			// finishes in mode 3.
			g.DrawString(MyFormBase.LT("<0>点", main.AppData.CommaSeparate(this.clearPoint_score)), 213, y, 4);
			y = 192;
			g.SetColor(SubForm.SC_WINDOW_BLUE);
			g.DrawString("ﾊｲｽｺｱ  :", 93, y, 4);
			g.DrawString(MyFormBase.LT("<0>点", main.AppData.CommaSeparate(this.clearPoint_highScore)), 213, y, 4);
		}
	}
}
