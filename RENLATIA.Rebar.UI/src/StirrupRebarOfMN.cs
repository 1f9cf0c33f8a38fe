/*
 * Supplies the stirrup rows for the MxN type in the same shape as the M provider: 25 rows from a
 * five-by-five table, no rows for the second grid, and one lazily created shared instance. Here
 * Nvalue at build time fills 钢筋方式. The spacing cells carry no leading value and go into 钢筋间距 as
 * they are.
 */
using System;
using System.Collections.Generic;

namespace RENLATIA.Rebar.UI
{
  public class StirrupRebarOfMN : RalvoZa
  {
    private readonly string[] _rebarDatas = new string[5]
    {
      "6",
      "6.5",
      "8",
      "10",
      "12"
    };
    public int Mvlaue;
    /// <summary>
    /// Read only when rows are built; stays 0 unless set.
    /// </summary>
    public int Nvalue;
    private static StirrupRebarOfMN _stirrupRebarOfMN;

    /// <summary>
    /// Creates the instance on the first call and returns that same object afterwards.
    /// </summary>
    public static StirrupRebarOfMN GetInstance()
    {
      if (StirrupRebarOfMN._stirrupRebarOfMN == null)
        StirrupRebarOfMN._stirrupRebarOfMN = new StirrupRebarOfMN();
      return StirrupRebarOfMN._stirrupRebarOfMN;
    }

    /// <summary>
    /// Private, so GetInstance is the only way to get an instance.
    /// </summary>
    private StirrupRebarOfMN()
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
      // Must match choiceTable in shape; cell [i][j] here pairs with cell [i][j] there.
      string[][] spacingTable = new string[5][]
      {
        new string[5]
        {
          "(96+92+88+84+80)",
          "(119+114+107+103+100)",
          "(141+135+127+122+119)",
          "(163+156+146+141+137)",
          "(184+177+166+160+156)"
        },
        new string[5]
        {
          "(120+115+110+105+100)",
          "(149+142+134+127+120)",
          "(176+169+160+150+141)",
          "(204+193+183+172+162)",
          "(234+220+204+193+183)"
        },
        new string[5]
        {
          "(160+150+140+130+120)",
          "(199+190+177+166+152)",
          "(237+225+210+199+189)",
          "(275+260+245+230+211)",
          "(313+296+279+253+243)"
        },
        new string[5]
        {
          "(200+190+180+170+160)",
          "(249+234+221+208+195)",
          "(296+282+264+249+239)",
          "(343+330+311+293+281)",
          "(392+375+351+334+320)"
        },
        new string[5]
        {
          "(243+229+213+200+190)",
          "(296+281+262+245+228)",
          "(350+330+310+292+274)",
          "(404+385+359+338+316)",
          "(463+437+411+385+363)"
        }
      };
      // Rows are added outer index first, so the first five rows come from choiceTable[0].
      for (int rowIndex = 0; rowIndex < choiceTable.Length; ++rowIndex)
      {
        string[] choiceRow = choiceTable[rowIndex];
        for (int columnIndex = 0; columnIndex < choiceRow.Length; ++columnIndex)
        {
          // For "8+110*2", 钢筋数量 is 110, and its spacing cell "(160+150+140+130+120)" is stored
          // unsplit.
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
              this.Nvalue.ToString()
            },
            {
              "钢筋间距",
              spacingTable[rowIndex][columnIndex]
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
