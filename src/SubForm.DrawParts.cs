/*
 * Draws several SubForm pieces: a furniture set built from up to three parts, a segmented meter,
 * an eight-axis parameter graph and a monthly income chart for the stores. It also has thin
 * wrappers that forward command buttons to apdat_. Two helpers draw nothing and instead prepare
 * lists that the form's windows read. SetClerkWindowData fills ary1 with one clerk's job levels.
 * SetClerkJobOfferList sorts clerks into the static clerk_r buckets and appends up to three random
 * picks to ary2. The income chart calls p_data.SetStoreIncomeGraph on every draw before it reads
 * the storeIncome arrays.
 */
using data;
using game;
using java.lang;
using java.util;
using kairo.unity.form;
using kairo.unity.ui;
using kairo.unity.util;
using main;

namespace form
{
  public partial class SubForm : MyFormBase
  {

    /// <summary>
    /// Draws parts in the order 1, 0, 2, so part 0 is drawn over part 1 and part 2 is drawn over
    /// both. When the set's flag allows, a part is drawn a second time, shifted by set_offSize4_.
    /// </summary>
    public void Draw_furnitureSet(Graphics g, int x, int y, FurnitureSet furniture_set, SetMath sm)
    {
      int[] setOff = furniture_set.set_off_;
      int sizeType = 0;
      // Without a SetMath, the size type comes from setSize_. Values 1, 2 and 4 map to 0, 1 and 2,
      // and any other value is used directly as the S_MATH index.
      if (sm == null)
      {
        int setSize = furniture_set.setSize_;
        sizeType = setSize == 1 ? 0 : (setSize == 2 ? 1 : (setSize == 4 ? 2 : setSize));
      }
      else
        sizeType = sm.data[5];
      // cellsX and cellsY from the S_MATH row scale the two offset axes below.
      int cellsX = SetMath.S_MATH[sizeType][0];
      int cellsY = SetMath.S_MATH[sizeType][1];
      // Size type 0 moves the origin 16 pixels left and 8 pixels down before any part is placed.
      if (sizeType == 0)
      {
        x -= 16;
        y += 8;
      }
      for (int order = 0; order < 3; ++order)
      {
        int part;
        switch (order)
        {
          case 0:
            part = 1;
            break;
          case 1:
            part = 0;
            break;
          default:
            part = 2;
            break;
        }
        Furniture furniture = null;
        // An index of -1 means the set has no such part, and that part is skipped.
        if (furniture_set.funiture_[part] != -1)
          furniture = apdat_.furniture_[furniture_set.funiture_[part]];
        else
          continue;
        int frame;
        // Part 0 uses the furniture's own frame_, and parts 1 and 2 use the fixed frames 0 and 1.
        if (part == 0)
        {
          frame = furniture.frame_;
        }
        else
        {
          switch (part)
          {
            case 1:
              frame = 0;
              break;
            default:
              frame = 1;
              break;
          }
        }
        for (int copy = 0; copy < 2; ++copy)
        {
          // The second copy of part 0 needs flag bit 32, and the second copy of parts 1 and 2
          // needs bit 64. Without the bit, only the first copy is drawn.
          if (copy == 1 && part == 0)
          {
            if (!kairo.unity.util.BitUtil.Check(furniture_set.flag_, 32))
              continue;
          }
          else if (copy == 1 && !kairo.unity.util.BitUtil.Check(furniture_set.flag_, 64))
            continue;
          // Offsets are percentages of a cell step, projected isometrically. The first value moves
          // right 30 and down 15 per cell of cellsX, and the second moves left 30 and down 15 per
          // cell of cellsY. For example, offsets 50 and 20 with cellsX 2 and cellsY 1 give ax 30,
          // ay 15, dx 30 - 6 = 24 and dy 15 + 3 = 18.
          int ax = setOff[part * 2] * (30 * cellsX) / 100;
          int ay = setOff[part * 2] * (15 * cellsX) / 100;
          int dx = ax + setOff[part * 2 + 1] * -30 * cellsY / 100;
          int dy = ay + setOff[part * 2 + 1] * 15 * cellsY / 100;
          if (copy == 1)
          {
            dx += furniture_set.set_offSize4_[0];
            dy += furniture_set.set_offSize4_[1];
          }
          apdat_.DrawSeb(g, x + dx, y + dy, apdat_.resFurniture_.seb[furniture.seb_], apdat_.resFurniture_.img[furniture.img_], frame);
        }
      }
    }

    /// <summary>
    /// The header sits 16 pixels above the box top. For example, a box at y 70 puts its header at y
    /// 54.
    /// </summary>
    public static int GetBoxHeaderY(int boxTop)
    {
      return boxTop - 16;
    }

    /// <summary>
    /// The footer sits 4 pixels below the box bottom.
    /// </summary>
    public static int GetBoxFooterY(int boxBottom)
    {
      return boxBottom + 4;
    }

    /// <summary>
    /// The shorter overloads default the anchor to 0 and the margin to 1. Every overload ends in
    /// apdat_.DrawCommand, which also receives this form and loopCounter_.
    /// </summary>
    public void DrawCommand(Graphics g, string str, int x, int y, bool active, bool cursor)
    {
      this.DrawCommand(g, str, x, y, 0, active, 1, cursor);
    }

    public void DrawCommand(Graphics g, string str, int x, int y, int anchor, bool active, bool cursor)
    {
      this.DrawCommand(g, str, x, y, anchor, active, 1, cursor);
    }

    public void DrawCommand(Graphics g, string str, int x, int y, int anchor, bool active, int margin, bool cursor)
    {
      apdat_.DrawCommand(g, str, x, y, anchor, active, margin, cursor, (FormBase) this, this.loopCounter_);
    }

    /// <summary>
    /// The defaults draw 40 segments, filled from left to right.
    /// </summary>
    private void DrawMeter(Graphics g, int x, int y, int value, int max)
    {
      this.DrawMeter(g, x, y, value, max, 40, false);
    }

    private void DrawMeter(Graphics g, int x, int y, int value, int max, int scaleNum)
    {
      this.DrawMeter(g, x, y, value, max, scaleNum, false);
    }

    /// <summary>
    /// Draws a framed bar at (x, y), two pixels per segment plus borders. Each 1-pixel segment is
    /// then filled from the bottom with up to 4 pixels, according to how much of that segment's
    /// share of max the value still covers.
    /// </summary>
    private void DrawMeter(Graphics g, int x, int y, int value, int max, int scaleNum, bool rev)
    {
      value = AppData.Clamp(value, 0, max);
      // left and top are offset so that left + 28 and top + 2 land back on x and y.
      int left = x - 28;
      int top = y - 2;
      g.SetColor(Graphics.GetColorOfRGB(0, 0, 0));
      g.FillRect(left + 28, top + 2, scaleNum * 2 + 3, 8f);
      g.SetColor(Graphics.GetColorOfRGB(64, 64, 64));
      g.FillRect(left + 29, top + 3, scaleNum * 2 + 1, 6f);
      // step uses integer division, so max must be at least scaleNum. For example, max 100 with 40
      // segments gives step 2. A value of 5 then fills three segments with heights 4, 4 and 2, and
      // the rest stay empty.
      int step = max / scaleNum;
      int rest = value;
      int barX = left + 30;
      // In reverse mode the first segment is the rightmost one, so the fill grows from right to
      // left.
      if (rev)
        barX += (scaleNum - 1) * 2;
      for (int index = 0; index < scaleNum; ++index)
      {
        g.SetColor(Graphics.GetColorOfRGB(32, 32, 32));
        g.FillRect(barX, top + 4, 1f, 4f);
        // rest holds the value minus the steps already passed. Once rest reaches zero or below,
        // level is not positive and the segment stays dark.
        int level = AppData.ClampMax(rest * 4 / step, 4);
        if (level > 0)
        {
          g.SetColor(Graphics.GetColorOfRGB(64, 255, 128));
          g.FillRect(barX, top + 4 + 4 - level, 1f, level);
        }
        rest -= step;
        if (rev)
          barX -= 2;
        else
          barX += 2;
      }
    }

    /// <summary>
    /// Draws an octagonal radar chart. MENUGRAPH_POINTPOS[8] is the centre, and entries 0 to 7 are
    /// the outer vertices joined by spokes and a rim.
    /// </summary>
    public void DrawGraph_menuElement(Graphics g, int ox, int oy, int[] param1, int[] param2, int frame)
    {
      int lineWidth = 1;
      g.SetColor(Graphics.GetColorOfRGB(214, 214, 214));
      for (int index = 0; index < 8; ++index)
      {
        int x1 = ox + this.MENUGRAPH_POINTPOS[8][0];
        int y1 = oy + this.MENUGRAPH_POINTPOS[8][1];
        int x2 = ox + this.MENUGRAPH_POINTPOS[index][0];
        int y2 = oy + this.MENUGRAPH_POINTPOS[index][1];
        g.DrawLine(x1, y1, x2, y2, lineWidth);
      }
      g.SetColor(Graphics.GetColorOfRGB(160, 160, 160));
      for (int index = 0; index < 8; ++index)
      {
        int x1 = ox + this.MENUGRAPH_POINTPOS[index][0];
        int y1 = oy + this.MENUGRAPH_POINTPOS[index][1];
        int x2 = ox + this.MENUGRAPH_POINTPOS[(index + 1) % 8][0];
        int y2 = oy + this.MENUGRAPH_POINTPOS[(index + 1) % 8][1];
        g.DrawLine(x1, y1, x2, y2, lineWidth);
      }
      for (int index = 0; index < 8; ++index)
      {
        int x = ox + this.MENUGRAPH_RECTPOS[index][0];
        int y = oy + this.MENUGRAPH_RECTPOS[index][1];
        apdat_.DrawSeb(g, x, y, apdat_.resCom_.seb[57], apdat_.resCom_.img[82], index + 8);
      }
      // Each data vertex first blends from param1 toward param2 as frame runs from 0 to 25. The
      // result is then used as a percentage of the way from the centre to the matching vertex, so
      // a value of 50 puts the point halfway out.
      for (int index = 0; index < 8; ++index)
      {
        int rate1 = GameUtil.RateConvert(frame, 0, 25, param1[index], param2[index], true);
        int rate2 = GameUtil.RateConvert(frame, 0, 25, param1[(index + 1) % 8], param2[(index + 1) % 8], true);
        int x1 = ox + GameUtil.RateConvert(rate1, 0, 100, this.MENUGRAPH_POINTPOS[8][0], this.MENUGRAPH_POINTPOS[index][0], true);
        int y1 = oy + GameUtil.RateConvert(rate1, 0, 100, this.MENUGRAPH_POINTPOS[8][1], this.MENUGRAPH_POINTPOS[index][1], true);
        int x2 = ox + GameUtil.RateConvert(rate2, 0, 100, this.MENUGRAPH_POINTPOS[8][0], this.MENUGRAPH_POINTPOS[(index + 1) % 8][0], true);
        int y2 = oy + GameUtil.RateConvert(rate2, 0, 100, this.MENUGRAPH_POINTPOS[8][1], this.MENUGRAPH_POINTPOS[(index + 1) % 8][1], true);
        // Layers 4 to 1 draw light red copies moved by MENUGRAPH_OFF. The offsets add up instead
        // of resetting each layer. Layer 0 draws the dark red line last at the summed offset, on
        // top of the layer 1 copy.
        for (int layer = 4; layer >= 0; --layer)
        {
          if (layer > 0)
          {
            x1 += this.MENUGRAPH_OFF[layer - 1][0];
            y1 += this.MENUGRAPH_OFF[layer - 1][1];
            x2 += this.MENUGRAPH_OFF[layer - 1][0];
            y2 += this.MENUGRAPH_OFF[layer - 1][1];
          }
          g.SetColor(layer != 0 ? Graphics.GetColorOfRGB(255, 128, 100) : Graphics.GetColorOfRGB(199, 0, 46));
          g.DrawLine(x1, y1, x2, y2, lineWidth);
        }
      }
    }

    /// <summary>
    /// Resets ary1 and adds one [job index, level] pair for each job where the chosen clerk's level
    /// is above 0. For example, job_lv_ {0, 3, 0, 1} gives [1, 3] and [3, 1]. Types other than 26,
    /// 27, 28, 30 and 78 leave ary1 empty.
    /// </summary>
    private void SetClerkWindowData(int type_)
    {
      this.ary1 = new Vector();
      ClerkData clerkData = (ClerkData) null;
      if (type_ == 26 || type_ == 27 || type_ == 28)
      {
        if (type_ == 26)
          clerkData = (ClerkData) this.ary2.ElementAt(this.page2_);
        else
          clerkData = this.apdat_.clerkData_[this.clerkData_index];
      }
      else if (type_ == 30)
      {
        // When no clerks are in stock, the form pops itself and runs event 45 instead, and ary1
        // stays empty.
        if (this.p_data.clerks_stock.Size() == 0)
        {
          this.formMan_.Pop();
          this.apdat_.ExecEvent(45, (Event) null, (PlayerData) null);
        }
        else
          clerkData = this.apdat_.clerkData_[((JInteger) this.p_data.clerks_stock.ElementAt(this.page2_)).IntValue()];
      }
      else if (type_ == 78)
        clerkData = (ClerkData) this.ary2.ElementAt(this.page2_);
      if (clerkData == null)
        return;
      for (int index = 0; index < clerkData.job_lv_.Length; ++index)
      {
        if (clerkData.job_lv_[index] > 0)
          this.ary1.AddElement((object) new int[2]
          {
            index,
            clerkData.job_lv_[index]
          });
      }
    }

    /// <summary>
    /// Creates or empties each clerk_r bucket and sorts eligible clerks into them. It then appends
    /// up to three distinct random picks to ary2, which is not cleared here.
    /// </summary>
    public void SetClerkJobOfferList()
    {
      for (int index = 0; index < SubForm.clerk_r.Length; ++index)
      {
        if (SubForm.clerk_r[index] == (Vector) null)
          SubForm.clerk_r[index] = new Vector();
        if (SubForm.clerk_r[index].Size() > 0)
          SubForm.clerk_r[index].RemoveAllElements();
      }
      for (int index1 = 0; index1 < this.apdat_.clerkData_.Length; ++index1)
      {
        // Clerks with state_ 1 are left out. Every other clerk goes only into the first bucket
        // whose flag bit is set. Because the addition binds before the shift, bucket 0 tests 4,
        // bucket 1 tests 8, and so on.
        if (this.apdat_.clerkData_[index1].state_ != 1)
        {
          for (int index2 = 0; index2 < SubForm.clerk_r.Length; ++index2)
          {
            if (kairo.unity.util.BitUtil.Check(this.apdat_.clerkData_[index1].flag_, 1 << 2 + index2))
            {
              SubForm.clerk_r[index2].AddElement((object) this.apdat_.clerkData_[index1]);
              break;
            }
          }
        }
      }
      // These are cumulative thresholds. A roll below 60 gives rank 0, 60 to 84 gives rank 1, 85
      // to 94 gives rank 2, and 95 to 98 gives rank 3. For example, a roll of 70 stops the scan at
      // rank 1.
      int[] rankRates = new int[5]{ 60, 85, 95, 99, 100 };
      for (int index = 0; index < 3; ++index)
      {
        int roll = GameUtil.Random(rankRates[rankRates.Length - 1]);
        int rank = 0;
        for (; rank < rankRates.Length && roll >= rankRates[rank]; ++rank)
          ;
        // The search starts at the rank's bucket and wraps around. An empty bucket, or a pick
        // already in ary2, moves the search to the next bucket. A draw that finds nothing adds no
        // clerk.
        for (int index2 = 0; index2 < SubForm.clerk_r.Length; ++index2)
        {
          int index3 = (index2 + rank) % SubForm.clerk_r.Length;
          if (SubForm.clerk_r[index3].Size() != 0)
          {
            ClerkData clerkData = (ClerkData) SubForm.clerk_r[index3].ElementAt(GameUtil.Random(SubForm.clerk_r[index3].Size()));
            if (this.ary2.IndexOf((object) clerkData) == -1)
            {
              this.ary2.AddElement((object) clerkData);
              break;
            }
          }
        }
      }
    }

    /// <summary>
    /// A nowStore_index of -1 draws stacked bars for all stores. Any other value draws the bars of
    /// that one store, colored by the sign of each month's income.
    /// </summary>
    public void Draw_storeIncomeGraph(Graphics g, int nowStore_index)
    {
      g.SetColor(Graphics.GetColorOfRGB(129, 187, 189));
      g.DrawRect(40f, 86f, 161f, 62f);
      g.SetColor(Graphics.GetColorOfRGB(205, 232, 232));
      g.DrawRect(41f, 87f, 159f, 60f);
      g.DrawRect(42f, 135f, 158f, 12f);
      g.SetColor(Graphics.GetColorOfRGB(242, 221, 225));
      g.DrawLine(18f, 154f, 222f, 154f, 1f);
      g.DrawImage(this.apdat_.resCom_.img[46], 43f, 136f, 5, 39, 157, 10);
      if (nowStore_index == -1)
      {
        int num1 = 64;
        g.SetColor(SubForm.SC_WINDOW_BLACK);
        if (Jp())
          g.DrawString(LT("<0> 全店舗", this.apdat_.save_.strs[0]), 120f, (float) num1, 2);
        else
        {
          PushFontSize(g, 10);
          g.DrawString(LT("<0> 全店舗", this.apdat_.save_.strs[0]), 120f, (float) (num1 + 1), 2);
          BackFontSize(g);
        }
        // The two clerks come from p_data.clerks at subWin_topClerkId and the next position. They
        // are clipped to a 20-pixel band beside the title.
        ClerkData clerk = this.apdat_.clerkData_[((JInteger) this.p_data.clerks.ElementAt(this.p_data.subWin_topClerkId)).IntValue()];
        ClerkData clerkData = this.apdat_.clerkData_[((JInteger) this.p_data.clerks.ElementAt(this.p_data.subWin_topClerkId + 1)).IntValue()];
        g.ClipRect(0.0f, (float) (num1 - 5), 240f, 20f, true);
        if (Jp())
        {
          HumanManager.Draw_clerk(g, SubForm.tempDisp_human, 42, num1 + 26, clerk.id_, 13, 1, clerk.jobInfo_, false, clerk.job_);
          HumanManager.Draw_clerk(g, SubForm.tempDisp_human, 198, num1 + 26, clerkData.id_, 13, 2, clerkData.jobInfo_, false, clerkData.job_);
        }
        else
        {
          HumanManager.Draw_clerk(g, SubForm.tempDisp_human, 36, num1 + 26, clerk.id_, 13, 1, clerk.jobInfo_, false, clerk.job_);
          HumanManager.Draw_clerk(g, SubForm.tempDisp_human, 204, num1 + 26, clerkData.id_, 13, 2, clerkData.jobInfo_, false, clerkData.job_);
        }
        g.PopClip();
        // Must run before storeIncome, storeIncome_min and storeIncome_max are read below.
        this.p_data.SetStoreIncomeGraph(nowStore_index);
        int num2 = 57;
        int num3 = 136;
        int num4 = 0;
        // A nonzero minimum raises the low end of the mapped bar height from 0 to 2.
        if (this.p_data.storeIncome_min != 0)
          num4 = 2;
        // Twelve monthly columns, 12 pixels apart from x 57, grow up from baseline y 136. Each
        // store's segment is stacked on the one below by lowering num6.
        for (int index1 = 0; index1 < 12; ++index1)
        {
          int num5 = num2 + index1 * 12;
          int num6 = num3;
          for (int index2 = 0; index2 < this.p_data.now_store.Length; ++index2)
          {
            if (this.p_data.now_store[index2] != null)
            {
              // num7 is the source x of the store's color in img[65]. It is 0 for the first store,
              // and 18 and 27 or 37 and 46 for the other two, depending on the language.
              int num7 = 0;
              if (Language.GetLanguageCode() == "en-US" || TH())
              {
                switch (index2)
                {
                  case 1:
                    num7 = 18;
                    break;
                  case 2:
                    num7 = 27;
                    break;
                }
              }
              else
              {
                switch (index2)
                {
                  case 1:
                    num7 = 37;
                    break;
                  case 2:
                    num7 = 46;
                    break;
                }
              }
              int num8 = GameUtil.RateConvert(JMath.Abs(this.p_data.storeIncome[index2][index1]), this.p_data.storeIncome_min, this.p_data.storeIncome_max, num4, 48, false);
              if (num8 > 0)
              {
                // Heights over 26 are drawn in two pieces, each cut from the top of the sprite.
                // For example, a height of 40 draws 26 pixels at y 110 and then 14 pixels at y 96.
                if (num8 > 26)
                {
                  g.DrawImage(this.apdat_.resCom_.img[65], (float) num5, (float) (num6 - 26), num7, 0, 9, 26);
                  g.DrawImage(this.apdat_.resCom_.img[65], (float) num5, (float) (num6 - 26 - (num8 - 26)), num7, 0, 9, num8 - 26);
                }
                else
                  g.DrawImage(this.apdat_.resCom_.img[65], (float) num5, (float) (num6 - num8), num7, 0, 9, num8);
                num6 -= num8;
              }
            }
          }
        }
        // The yearly total always sums all three stores over twelve months, and the monthly total
        // uses save_.ints[2] as the month index.
        int num9 = 0;
        for (int index1 = 0; index1 < 3; ++index1)
        {
          for (int index2 = 0; index2 < 12; ++index2)
            num9 += this.p_data.player_income[index1][0][index2][0];
        }
        int num10 = 0;
        for (int index = 0; index < 3; ++index)
          num10 += this.p_data.player_income[index][0][this.apdat_.save_.ints[2]][0];
        int num11 = 163;
        g.SetColor(SubForm.SC_WINDOW_BLACK);
        g.DrawString("年間売上", 29f, (float) num11);
        g.DrawString("月間売上", 29f, (float) (num11 + 16));
        g.DrawString(YEN("円", (long) num9), 207f, (float) num11, 4);
        g.DrawString(YEN("円", (long) num10), 207f, (float) (num11 + 16), 4);
        for (int index = 0; index < 3; ++index)
        {
          if (this.p_data.now_store[index] != null)
          {
            // Legend boxes sit 66 pixels apart, one for each open store.
            int num7 = 25 + index * 66;
            int num8 = 201;
            g.SetColor(Graphics.GetColorOfRGB(242, 221, 225));
            g.DrawRect((float) num7, (float) num8, 58f, 15f);
            int num12 = 0;
            if (Language.GetLanguageCode() == "en-US" || TH())
            {
              switch (index)
              {
                case 1:
                  num12 = 18;
                  break;
                case 2:
                  num12 = 27;
                  break;
              }
            }
            else
            {
              switch (index)
              {
                case 1:
                  num12 = 37;
                  break;
                case 2:
                  num12 = 46;
                  break;
              }
            }
            if (Language.GetLanguageCode() == "en-US" || TH())
              g.DrawImage(this.apdat_.resCom_.img[65], (float) (num7 + 6 - 1), (float) (num8 + 3), num12, 0, 9, 9);
            else
              g.DrawImage(this.apdat_.resCom_.img[65], (float) (num7 + 6), (float) (num8 + 3), num12, 0, 9, 9);
            g.SetColor(SubForm.SC_WINDOW_BLACK);
            if (Jp())
              g.DrawString(LT("<0>号店", (long) (index + 1)), (float) (num7 + 20), (float) (num8 + 2));
            else
            {
              PushFontSize(g, 9);
              g.DrawString(LT("<0>号店", (long) (index + 1)), (float) (num7 + 20 - 2), (float) (num8 + 2 + 1));
              BackFontSize(g);
            }
          }
        }
      }
      else
      {
        Store store = this.p_data.now_store[nowStore_index];
        int num1 = 64;
        g.SetColor(SubForm.SC_WINDOW_BLACK);
        if (Jp())
          g.DrawString(LT("<0>号店 <1>", (object) (nowStore_index + 1) + "\t" + store.name_), 120f, (float) num1, 2);
        else
        {
          PushFontSize(g, 10);
          g.DrawString(LT("<0>号店 <1>", (object) (nowStore_index + 1) + "\t" + store.name_), 120f, (float) (num1 + 1), 2);
          BackFontSize(g);
        }
        ClerkData clerk = this.apdat_.clerkData_[((JInteger) this.p_data.clerks.ElementAt(this.p_data.subWin_topClerkId)).IntValue()];
        ClerkData clerkData = this.apdat_.clerkData_[((JInteger) this.p_data.clerks.ElementAt(this.p_data.subWin_topClerkId + 1)).IntValue()];
        g.ClipRect(0.0f, (float) (num1 - 5), 240f, 20f, true);
        if (Jp())
        {
          HumanManager.Draw_clerk(g, SubForm.tempDisp_human, 42, num1 + 26, clerk.id_, 13, 1, clerk.jobInfo_, false, clerk.job_);
          HumanManager.Draw_clerk(g, SubForm.tempDisp_human, 198, num1 + 26, clerkData.id_, 13, 2, clerkData.jobInfo_, false, clerkData.job_);
        }
        else
        {
          HumanManager.Draw_clerk(g, SubForm.tempDisp_human, 36, num1 + 26, clerk.id_, 13, 1, clerk.jobInfo_, false, clerk.job_);
          HumanManager.Draw_clerk(g, SubForm.tempDisp_human, 204, num1 + 26, clerkData.id_, 13, 2, clerkData.jobInfo_, false, clerkData.job_);
        }
        g.PopClip();
        this.p_data.SetStoreIncomeGraph(nowStore_index);
        int num2 = 57;
        int num3 = 136;
        int num4 = 0;
        if (this.p_data.storeIncome_min != 0)
          num4 = 2;
        for (int index = 0; index < 12; ++index)
        {
          int num5 = num2 + index * 12;
          int num6 = num3;
          // Single-store bars use the absolute income. Source x 0 marks months with income of zero
          // or more, and source x 9 marks months with a loss.
          int num7 = GameUtil.RateConvert(JMath.Abs(this.p_data.storeIncome[nowStore_index][index]), this.p_data.storeIncome_min, this.p_data.storeIncome_max, num4, 48, true);
          if (this.p_data.storeIncome[nowStore_index][index] >= 0)
          {
            if (num7 > 26)
            {
              g.DrawImage(this.apdat_.resCom_.img[65], (float) num5, (float) (num6 - 26), 0, 0, 9, 26);
              g.DrawImage(this.apdat_.resCom_.img[65], (float) num5, (float) (num6 - 26 - (num7 - 26)), 0, 0, 9, num7 - 26);
            }
            else
              g.DrawImage(this.apdat_.resCom_.img[65], (float) num5, (float) (num6 - num7), 0, 0, 9, num7);
          }
          else if (num7 > 26)
          {
            g.DrawImage(this.apdat_.resCom_.img[65], (float) num5, (float) (num6 - 26), 9, 0, 9, 26);
            g.DrawImage(this.apdat_.resCom_.img[65], (float) num5, (float) (num6 - 26 - (num7 - 26)), 9, 0, 9, num7 - 26);
          }
          else
            g.DrawImage(this.apdat_.resCom_.img[65], (float) num5, (float) (num6 - num7), 9, 0, 9, num7);
        }
        int num8 = 0;
        for (int index = 0; index < 12; ++index)
          num8 += this.p_data.player_income[nowStore_index][0][index][0];
        int num9 = 163;
        g.SetColor(SubForm.SC_WINDOW_BLACK);
        g.DrawString("年間売上", 29f, (float) num9);
        g.DrawString("月間売上", 29f, (float) (num9 + 16));
        g.DrawString(YEN("円", (long) num8), 207f, (float) num9, 4);
        g.DrawString(YEN("円", (long) this.p_data.player_income[nowStore_index][0][this.apdat_.save_.ints[2]][0]), 207f, (float) (num9 + 16), 4);
        int num10 = 203;
        g.SetColor(SubForm.SC_WINDOW_BLUE);
        g.DrawString(LT("タッチで<0>号店へ移動", (long) (nowStore_index + 1)), 120f, (float) num10, 2);
      }
    }
  }
}
