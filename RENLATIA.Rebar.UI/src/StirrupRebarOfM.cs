/*
 * Supplies the stirrup rows for the M type: a five-by-five table becomes 25 rows, one per cell,
 * taken outer row first. A single lazily created instance serves every window. OtherDataSources
 * yields no rows, so the second grid stays empty. The value of hookNum at build time fills each
 * row's 钢筋方式.
 */
using System;
using System.Collections.Generic;

namespace RENLATIA.Rebar.UI
{
  public class StirrupRebarOfM : RalvoZa
  {
    private readonly string[] _rebarDatas = new string[5]
    {
      "6",
      "6.5",
      "8",
      "10",
      "12"
    };
    /// <summary>
    /// Read only when rows are built, so rows already shown keep the old value; stays 0 unless set.
    /// </summary>
    public int hookNum;
    private static StirrupRebarOfM _stirrupRebarOfM;


    /// <summary>
    /// Creates the instance on the first call and returns that same object afterwards.
    /// </summary>
    public static StirrupRebarOfM GetInstance()
    {
      if (StirrupRebarOfM._stirrupRebarOfM == null)
        StirrupRebarOfM._stirrupRebarOfM = new StirrupRebarOfM();
      return StirrupRebarOfM._stirrupRebarOfM;
    }

    /// <summary>
    /// Private, so GetInstance is the only way to get an instance.
    /// </summary>
    private StirrupRebarOfM()
    {
    }

    public override List<Dictionary<string, string>> RebarDataSources()
    {
      List<Dictionary<string, string>> rows = new List<Dictionary<string, string>>();
      // Each entry needs a '+' followed by a '*', which the splits below rely on.
      string[][] choiceTable = new string[5][]
      {
        new string[5]
        {
          "6+66*2",
          "6+82*2",
          "6+98*2",
          "6+114*2",
          "6+130*2"
        },
        new string[5]
        {
          "6.5+83*2",
          "6.5+103*2",
          "6.5+123*2",
          "6.5+143*2",
          "6.5+163*2"
        },
        new string[5]
        {
          "8+110*2",
          "8+138*2",
          "8+165*2",
          "8+193*2",
          "8+220*2"
        },
        new string[5]
        {
          "10+140*2",
          "10+175*2",
          "10+209*2",
          "10+244*2",
          "10+279*2"
        },
        new string[5]
        {
          "12+170*2",
          "12+213*2",
          "12+255*2",
          "12+298*2",
          "12+340*2"
        }
      };
      // Must match choiceTable in shape, since each cell pairs with the cell at the same indexes.
      string[][] spacingTable = new string[5][]
      {
        new string[5]
        {
          "6+(96+92+88+84+80)",
          "6+(119+114+107+103+100)",
          "6+(141+135+127+122+119)",
          "6+(163+156+146+141+137)",
          "6+(184+177+166+160+156)"
        },
        new string[5]
        {
          "6.5+(120+115+110+105+100)",
          "6.5+(149+142+134+127+120)",
          "6.5+(176+169+160+150+141)",
          "6.5+(204+193+183+172+162)",
          "6.5+(234+220+204+193+183)"
        },
        new string[5]
        {
          "8+(160+150+140+130+120)",
          "8+(199+190+177+166+150)",
          "8+(237+225+210+197+187)",
          "8+(275+260+245+228+210)",
          "8+(313+296+279+261+243)"
        },
        new string[5]
        {
          "10+(200+190+180+170+160)",
          "10+(249+234+221+208+195)",
          "10+(296+282+264+249+239)",
          "10+(343+330+311+293+281)",
          "10+(392+375+351+334+320)"
        },
        new string[5]
        {
          "12+(243+229+213+200+190)",
          "12+(296+281+262+245+228)",
          "12+(350+330+310+292+274)",
          "12+(404+385+359+338+316)",
          "12+(463+437+411+385+363)"
        }
      };
      for (int rowIndex = 0; rowIndex < choiceTable.Length; ++rowIndex)
      {
        string[] choiceRow = choiceTable[rowIndex];
        for (int columnIndex = 0; columnIndex < choiceRow.Length; ++columnIndex)
        {
          // For "6+66*2", 钢筋数量 is 66. Splitting the spacing with a count of 2 cuts only at the
          // first '+', so "6+(96+92+88+84+80)" keeps "(96+92+88+84+80)" whole.
          rows.Add(new Dictionary<string, string>()
          {
            {
              "@",
              "工程常用箍筋"
            },
            {
              "钢筋强度",
              this.SelectedRebarGrade
            },
            {
              "选择",
              choiceRow[columnIndex]
            },
            {
              "钢筋数量",
              choiceRow[columnIndex].Split('+')[1].Split('*')[0]
            },
            {
              "钢筋方式",
              this.hookNum.ToString()
            },
            {
              "钢筋间距",
              spacingTable[rowIndex][columnIndex].Split(new char[] { '+' }, 2)[1]
            }
          });
        }
      }
      return rows;
    }

    public override List<Dictionary<string, string>> OtherDataSources()
    {
      // Returns a new empty list, so the second grid has no rows for this type.
      return new List<Dictionary<string, string>>();
    }
  }
}
