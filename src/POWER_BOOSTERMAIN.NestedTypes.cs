/*
 * Nested types of the main form for charting and for saving settings. Two Nevron tools act on
 * arrow annotations: a drag tool that tracks the mouse over the first chart, and a hover tool
 * whose timer fades every arrow except the one under the cursor. MasterStructureData holds result
 * labels, a CCA constant and a list of BatMonDataBase profiles, and goes to and from XML through
 * PersistentSettingsBase or BatMonDataBase's static helpers. The loaders here call
 * OnSerializedMethod to rebuild each profile's link to its parent. BatMonDataBase raises
 * PropertyChanged for each edit, including edits inside its StageData entries.
 */
using Nevron;
using Nevron.Chart;
using Nevron.Chart.View;
using Nevron.Chart.Windows;
using Nevron.Dom;
using Nevron.GraphicsCore;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;

namespace power_booster_ui_v1._0
{
  public partial class POWER_BOOSTERMAIN : Form
  {
    /// <summary>
    /// Drag tool bound to the first selected arrow annotation: CanBeginDrag stores that arrow in
    /// MConstLine, and OnDoDrag maps each mouse position into the scale space of the document's
    /// first chart.
    /// </summary>
    [Serializable]
    public class MyCustomDragTool : NDragTool
    {
      protected NArrowAnnotation MConstLine;
      protected double MOrgValue;

      /// <summary>
      /// This requires at least one selected NArrowAnnotation; with none the drag is refused.
      /// </summary>
      public override bool CanBeginDrag()
      {
        object[] selectedObjectsOfType = this.GetSelectedObjectsOfType(typeof (NArrowAnnotation));
        if (selectedObjectsOfType.Length == 0)
          return false;
        this.MConstLine = (NArrowAnnotation) selectedObjectsOfType[0];
        return true;
      }

      public override void OnDoDrag(object sender, NMouseEventArgs e)
      {
        NChart chart = ((NChartDocument) this.GetDocument()).Charts[0];
        NVector2DD result = new NVector2DD();
        // Refresh and repaint happen only when the mouse point converts into the chart's scale
        // space; otherwise the move is ignored.
        if (new NViewToScale2DTransformation(this.GetView().Context, chart, 2, 0).Transform(new NPointF((float) e.X, (float) e.Y), ref result))
        {
          double value = chart.Axis(StandardAxis.PrimaryY).Scale.RulerRange.GetValueInRange(result.Y);
          chart.Refresh();
          this.Repaint();
        }
      }

      public override void CancelOperation()
      {
        // Repainting after the base cancel makes the view redraw without the interrupted drag.
        base.CancelOperation();
        this.Repaint();
      }
    }

    /// <summary>
    /// Hover effect for arrow annotations. On each timer tick, every arrow's fill transparency
    /// steps toward MMaxTransparencyPercent. The arrow under the mouse steps instead back to its
    /// starting transparency, stored in MArrowToPercents. When no arrow is under the mouse, all of
    /// them step back.
    /// </summary>
    [Serializable]
    public class MyCustomTool : NTool
    {
      internal Timer MTimer;
      internal NArrowAnnotation MSelectedArrow;
      internal float MMaxTransparencyPercent;
      internal Dictionary<NArrowAnnotation, float> MArrowToPercents;
      /// <summary>
      /// Percentage points moved per tick in either direction.
      /// </summary>
      private const int MTransparencyStep = 7;

      public MyCustomTool()
      {
        this.MMaxTransparencyPercent = 90f;
        this.MArrowToPercents = new Dictionary<NArrowAnnotation, float>();
      }

      private void OnTimerTick(object sender, EventArgs e)
      {
        NView view = this.GetView();
        if (view == null || view.Document == null)
          return;
        bool changed = false;
        foreach (NArrowAnnotation arrow in this.MArrowToPercents.Keys)
        {
          if (this.MSelectedArrow == null || arrow == this.MSelectedArrow)
            changed |= this.UpdateAlpha(arrow, -MTransparencyStep);
          else
            changed |= this.UpdateAlpha(arrow, MTransparencyStep);
        }
        // Ticks where no arrow moved more than 2 points skip the repaint, as happens once all
        // arrows sit at their limits.
        if (!changed)
          return;
        this.Repaint();
      }

      public override void UpdateReferences(INReferenceProvider provider)
      {
        base.UpdateReferences(provider);
        // A null provider is handled as detaching: the timer is stopped, unhooked and disposed,
        // and a second detach finds MTimer null and returns.
        if (provider == null)
        {
          if (this.MTimer == null)
            return;
          this.MTimer.Stop();
          this.MTimer.Tick -= new EventHandler(this.OnTimerTick);
          this.MTimer.Dispose();
          this.MTimer = null;
        }
        else
        {
          this.MTimer = new Timer();
          // Interval 1 asks for ticks as often as the Windows Forms timer allows. Its ticks run on
          // the UI thread, so OnTimerTick can change the document directly.
          this.MTimer.Interval = 1;
          this.MTimer.Tick += new EventHandler(this.OnTimerTick);
          this.MTimer.Start();
          // Each arrow's transparency at this moment becomes its floor, the level it returns to
          // when hovered. The map is cleared first, so only arrows of the current document are
          // tracked.
          this.MArrowToPercents.Clear();
          NNodeTreeEnumerator enumerator = new NNodeTreeEnumerator((INNodeContainer) this.GetView().Document, TreeTraversalOrder.DepthFirstPreOrder);
          while (enumerator.MoveNext())
          {
            NArrowAnnotation arrow = enumerator.Current as NArrowAnnotation;
            if (arrow != null)
              this.MArrowToPercents.Add(arrow, this.GetTransparencyPercent(arrow.FillStyle));
          }
        }
      }

      public override void OnMouseMove(object sender, NMouseEventArgs e)
      {
        // The selection is cleared on every move and set again only when the hit test lands on an
        // arrow annotation. Moving off all arrows therefore selects none.
        this.MSelectedArrow = null;
        NHitTestCacheService serviceOfType = this.GetView().GetServiceOfType(typeof (NHitTestCacheService)) as NHitTestCacheService;
        if (serviceOfType == null)
          return;
        INNode node = serviceOfType.HitTest(new NPointF((float) e.X, (float) e.Y));
        if (node == null)
          return;
        NArrowAnnotation arrowAnnotation = node as NArrowAnnotation;
        if (arrowAnnotation == null)
          return;
        this.MSelectedArrow = arrowAnnotation;
      }

      private bool UpdateAlpha(NArrowAnnotation arrow, int step)
      {
        // Example with max 90 and a floor of 20: current 85 plus 7 gives 92, which is above the
        // floor and is cut to 90, a change of 5, so the result is true. A hovered arrow at 23
        // minus 7 gives 16, raised to 20, a change of 3; once it sits at 20 the change is 0 and
        // the result is false. A floor above the max still ends at the max, because the max is
        // applied last.
        float currentPercent = Math.Min(this.MMaxTransparencyPercent, this.GetTransparencyPercent(arrow.FillStyle));
        float newPercent = currentPercent + step;
        float originalPercent = this.MArrowToPercents[arrow];
        float limitedPercent = Math.Max(originalPercent, newPercent);
        float clampedPercent = Math.Min(this.MMaxTransparencyPercent, limitedPercent);
        arrow.FillStyle.SetTransparencyPercent(clampedPercent);
        return Math.Abs(clampedPercent - currentPercent) > 2.0;
      }

      /// <summary>
      /// Two-colour fills use the larger alpha, that is, the more opaque colour. The advanced
      /// gradient uses only its background colour, and any other fill type counts as 0 percent.
      /// </summary>
      private float GetTransparencyPercent(NFillStyle fillStyle)
      {
        if (fillStyle is NColorFillStyle)
        {
          byte alpha = ((NColorFillStyle) fillStyle).Color.A;
          return POWER_BOOSTERMAIN.MyCustomTool.PercentFromAlpha(alpha);
        }
        if (fillStyle is NGradientFillStyle)
        {
          byte beginAlpha = ((NGradientFillStyle) fillStyle).BeginColor.A;
          byte endAlpha = ((NGradientFillStyle) fillStyle).EndColor.A;
          byte maxAlpha = Math.Max(beginAlpha, endAlpha);
          return POWER_BOOSTERMAIN.MyCustomTool.PercentFromAlpha(maxAlpha);
        }
        if (fillStyle is NHatchFillStyle)
        {
          byte foregroundAlpha = ((NHatchFillStyle) fillStyle).ForegroundColor.A;
          byte backgroundAlpha = ((NHatchFillStyle) fillStyle).BackgroundColor.A;
          return POWER_BOOSTERMAIN.MyCustomTool.PercentFromAlpha(Math.Max(foregroundAlpha, backgroundAlpha));
        }
        if (fillStyle is NImageFillStyle)
        {
          byte alpha = ((NImageFillStyle) fillStyle).Alpha;
          return POWER_BOOSTERMAIN.MyCustomTool.PercentFromAlpha(alpha);
        }
        if (!(fillStyle is NAdvancedGradientFillStyle))
          return 0.0f;
        byte gradientBackgroundAlpha = ((NAdvancedGradientFillStyle) fillStyle).BackgroundColor.A;
        return POWER_BOOSTERMAIN.MyCustomTool.PercentFromAlpha(gradientBackgroundAlpha);
      }

      private static float PercentFromAlpha(byte alpha)
      {
        // The integer arithmetic truncates: alpha 128 gives 12800 / 255 = 50, so 50 percent; alpha
        // 255 gives 0 and alpha 0 gives 100.
        return 100 - alpha * 100 / byte.MaxValue;
      }

      private static byte AlphaFromPercent(float percent)
      {
        // Percent is clamped to 0..100 and the product truncated: 50 gives 127.5, cast to 127.
        if (percent > 100.0)
          percent = 100f;
        if (percent < 0.0)
          percent = 0.0f;
        return (byte) ((double) percent * byte.MaxValue / 100.0);
      }

      public float MaxTransparencyPercent
      {
        get
        {
          return this.MMaxTransparencyPercent;
        }
        set
        {
          // Values outside 0 to 100 are clamped. The constructor's 90 is written to the backing
          // field directly.
          if (value > 100.0)
            this.MMaxTransparencyPercent = 100f;
          else if (value < 0.0)
            this.MMaxTransparencyPercent = 0.0f;
          else
            this.MMaxTransparencyPercent = value;
        }
      }
    }

    /// <summary>
    /// Per-stage sample lists. The constructor creates the four double lists but leaves
    /// MicroshortMarking null.
    /// </summary>
    private class VoltageCurrentBuffer
    {
      public List<double> VoltageStageBuffer;
      public List<double> CurrentStageBuffer;
      public List<double> VoltageOutStageBuffer;
      public List<double> RPMStageBuffer;
      public List<Tuple<int, double>>[] MicroshortMarking;

      public VoltageCurrentBuffer()
      {
        this.VoltageStageBuffer = new List<double>();
        this.CurrentStageBuffer = new List<double>();
        this.VoltageOutStageBuffer = new List<double>();
        this.RPMStageBuffer = new List<double>();
      }
    }

    public abstract class PersistentSettingsBase<T>
    {
      public string XMLSerialize()
      {
        // Using the runtime type rather than typeof(T) makes the serializer write the members of
        // the actual subclass.
        XmlSerializer xmlSerializer = new XmlSerializer(this.GetType());
        using (StringWriter writer = new StringWriter())
        {
          xmlSerializer.Serialize(writer, this);
          writer.Flush();
          return writer.ToString();
        }
      }

      public static T XMLDeserialize(string xmlString)
      {
        // Null or empty input throws before parsing. Anything that fails inside the try, including
        // the parent restoration, is rethrown as InvalidOperationException with the cause as inner
        // exception.
        if (string.IsNullOrEmpty(xmlString))
          throw new ArgumentNullException(nameof (xmlString));
        T obj;
        using (StringReader reader = new StringReader(xmlString))
        {
          try
          {
            // DTDs are refused and no resolver is set, so no external content is fetched.
            // XmlSerializer does not run OnDeserialized callbacks, so the cast that follows
            // restores parent links for MasterStructureData and does nothing for any other T.
            using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings() { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
              obj = (T) new XmlSerializer(typeof (T)).Deserialize(xmlReader);
            (obj as MasterStructureData)?.OnSerializedMethod(new StreamingContext());
          }
          catch (Exception ex)
          {
            throw new InvalidOperationException("Failed to create object from xml string", ex);
          }
        }
        return obj;
      }
    }

    /// <summary>
    /// Root of the saved settings. The constructor only allocates ten empty labels and leaves the
    /// profile list null; RefreshStructure builds the defaults.
    /// </summary>
    [Serializable]
    [XmlRoot("MasterStructureData")]
    public class MasterStructureData : POWER_BOOSTERMAIN.PersistentSettingsBase<POWER_BOOSTERMAIN.MasterStructureData>
    {
      public List<POWER_BOOSTERMAIN.BatMonDataBase> ListChargerDataBases;

      public string[] TextResult { get; set; }

      public int CcaConstantValue { get; set; }

      public string Md5Key { get; set; }

      public MasterStructureData()
      {
        this.TextResult = new string[10];
      }

      /// <summary>
      /// Restores each profile's ParentMasterStructureData, which is XmlIgnore'd and so absent from
      /// the XML. Serializers that honour OnDeserialized call it, and the XmlSerializer-based loads
      /// in this file call it themselves. A null profile list throws here.
      /// </summary>
      [OnDeserialized]
      internal void OnSerializedMethod(StreamingContext context)
      {
        foreach (POWER_BOOSTERMAIN.BatMonDataBase listChargerDataBase in this.ListChargerDataBases)
          listChargerDataBase.ParentMasterStructureData = this;
      }

      /// <summary>
      /// Resets everything to defaults: labels ordered from best at index 0 to worst at index 9,
      /// CcaConstantValue 2500, and twenty profiles named Profile 1 to Profile 20 that otherwise
      /// keep BatMonDataBase's constructor values.
      /// </summary>
      public void RefreshStructure()
      {
        this.TextResult = new string[10];
        this.ListChargerDataBases = new List<POWER_BOOSTERMAIN.BatMonDataBase>();
        this.ListChargerDataBases.Clear();
        this.TextResult = new string[10];
        this.TextResult[0] = "EXCELLENT";
        this.TextResult[1] = "GREAT";
        this.TextResult[2] = "VERY GOOD";
        this.TextResult[3] = "GOOD";
        this.TextResult[4] = "FAIR";
        this.TextResult[5] = "WEAK";
        this.TextResult[6] = "POOR";
        this.TextResult[7] = "BAD";
        this.TextResult[8] = "VERY BAD";
        this.TextResult[9] = "REPLACE BATTERY ";
        this.CcaConstantValue = 2500;
        this.ListChargerDataBases.Add(new POWER_BOOSTERMAIN.BatMonDataBase()
        {
          ProfileName = "Profile 1"
        });
        this.ListChargerDataBases.Add(new POWER_BOOSTERMAIN.BatMonDataBase()
        {
          ProfileName = "Profile 2"
        });
        this.ListChargerDataBases.Add(new POWER_BOOSTERMAIN.BatMonDataBase()
        {
          ProfileName = "Profile 3"
        });
        this.ListChargerDataBases.Add(new POWER_BOOSTERMAIN.BatMonDataBase()
        {
          ProfileName = "Profile 4"
        });
        this.ListChargerDataBases.Add(new POWER_BOOSTERMAIN.BatMonDataBase()
        {
          ProfileName = "Profile 5"
        });
        this.ListChargerDataBases.Add(new POWER_BOOSTERMAIN.BatMonDataBase()
        {
          ProfileName = "Profile 6"
        });
        this.ListChargerDataBases.Add(new POWER_BOOSTERMAIN.BatMonDataBase()
        {
          ProfileName = "Profile 7"
        });
        this.ListChargerDataBases.Add(new POWER_BOOSTERMAIN.BatMonDataBase()
        {
          ProfileName = "Profile 8"
        });
        this.ListChargerDataBases.Add(new POWER_BOOSTERMAIN.BatMonDataBase()
        {
          ProfileName = "Profile 9"
        });
        this.ListChargerDataBases.Add(new POWER_BOOSTERMAIN.BatMonDataBase()
        {
          ProfileName = "Profile 10"
        });
        this.ListChargerDataBases.Add(new POWER_BOOSTERMAIN.BatMonDataBase()
        {
          ProfileName = "Profile 11"
        });
        this.ListChargerDataBases.Add(new POWER_BOOSTERMAIN.BatMonDataBase()
        {
          ProfileName = "Profile 12"
        });
        this.ListChargerDataBases.Add(new POWER_BOOSTERMAIN.BatMonDataBase()
        {
          ProfileName = "Profile 13"
        });
        this.ListChargerDataBases.Add(new POWER_BOOSTERMAIN.BatMonDataBase()
        {
          ProfileName = "Profile 14"
        });
        this.ListChargerDataBases.Add(new POWER_BOOSTERMAIN.BatMonDataBase()
        {
          ProfileName = "Profile 15"
        });
        this.ListChargerDataBases.Add(new POWER_BOOSTERMAIN.BatMonDataBase()
        {
          ProfileName = "Profile 16"
        });
        this.ListChargerDataBases.Add(new POWER_BOOSTERMAIN.BatMonDataBase()
        {
          ProfileName = "Profile 17"
        });
        this.ListChargerDataBases.Add(new POWER_BOOSTERMAIN.BatMonDataBase()
        {
          ProfileName = "Profile 18"
        });
        this.ListChargerDataBases.Add(new POWER_BOOSTERMAIN.BatMonDataBase()
        {
          ProfileName = "Profile 19"
        });
        this.ListChargerDataBases.Add(new POWER_BOOSTERMAIN.BatMonDataBase()
        {
          ProfileName = "Profile 20"
        });
      }
    }

    /// <summary>
    /// One charger profile. Every setter raises PropertyChanged with the property's name, so bound
    /// controls see edits. XmlSerializer stores the profile through its public properties and skips
    /// ParentMasterStructureData.
    /// </summary>
    [Serializable]
    [XmlRoot("")]
    public class BatMonDataBase : INotifyPropertyChanged
    {
      private StageData[] _stageDatas;
      private decimal _zinRangeStart;
      private string _manufacture;
      private string _profileName;
      private int[] _resultIndex;
      private decimal[] _zin1;
      private string _batteryModel;
      private int _stageCount;
      private decimal _capacityAh;
      private decimal _voltageRangeEnd;
      private decimal _voltageRangeStart;
      private decimal _zinRangeEnd;
      private int _ccaConstantValue;
      private int _ccaConstantIndex;
      private int _resultRange;
      private int _resultSpecialRange;
      private decimal[] _volt0;
      private decimal[] _volt1;
      private decimal[] _zin0;
      /// <summary>
      /// Within this file only OnSerializedMethod sets this field, so profiles made by
      /// RefreshStructure keep it null until a deserialize pass.
      /// </summary>
      [XmlIgnore]
      public POWER_BOOSTERMAIN.MasterStructureData ParentMasterStructureData;

      public StageData[] StageDatas
      {
        get
        {
          return this._stageDatas;
        }
        set
        {
          // The event fires before stage handlers are attached. Each non-null stage then forwards
          // its own changes as StageDatas. value must not be null, since the foreach walks it.
          this._stageDatas = value;
          this.InvokePropertyChanged("StageDatas");
          foreach (StageData stageData in this._stageDatas)
          {
            if (stageData != null)
              stageData.PropertyChanged += (sender, args) => this.InvokePropertyChanged("StageDatas");
          }
        }
      }

      public string ProfileName
      {
        get
        {
          return this._profileName;
        }
        set
        {
          this._profileName = value;
          this.InvokePropertyChanged("ProfileName");
        }
      }

      public string BatteryModel
      {
        get
        {
          return this._batteryModel;
        }
        set
        {
          this._batteryModel = value;
          this.InvokePropertyChanged("BatteryModel");
        }
      }

      public string Manufacture
      {
        get
        {
          return this._manufacture;
        }
        set
        {
          this._manufacture = value;
          this.InvokePropertyChanged("Manufacture");
        }
      }

      public int StageCount
      {
        get
        {
          return this._stageCount;
        }
        set
        {
          this._stageCount = value;
          this.InvokePropertyChanged("StageCount");
        }
      }

      public decimal CapacityAh
      {
        get
        {
          return this._capacityAh;
        }
        set
        {
          this._capacityAh = value;
          this.InvokePropertyChanged("CapacityAh");
        }
      }

      public decimal ZinRangeStart
      {
        get
        {
          return this._zinRangeStart;
        }
        set
        {
          this._zinRangeStart = value;
          this.InvokePropertyChanged("ZinRangeStart");
        }
      }

      public decimal ZinRangeEnd
      {
        get
        {
          return this._zinRangeEnd;
        }
        set
        {
          this._zinRangeEnd = value;
          this.InvokePropertyChanged("ZinRangeEnd");
        }
      }

      public int CcaConstantValue
      {
        get
        {
          return this._ccaConstantValue;
        }
        set
        {
          // Setting the current value does nothing. Otherwise the index becomes the position of
          // the first equal entry in Enum.BatteryTechnologyValue, e.g. 2 for the third entry. With
          // no equal entry the index keeps its old value. Only CcaConstantValue is announced.
          if (value == this._ccaConstantValue)
            return;
          this._ccaConstantValue = value;
          int index = 0;
          foreach (int technologyValue in Enum.BatteryTechnologyValue)
          {
            if (this._ccaConstantValue == technologyValue)
            {
              this._ccaConstantIndex = index;
              break;
            }
            ++index;
          }
          this.InvokePropertyChanged("CcaConstantValue");
        }
      }

      public int CcaConstantIndex
      {
        get
        {
          return this._ccaConstantIndex;
        }
        set
        {
          // The index must lie within Enum.BatteryTechnologyValue. The value is copied from that
          // entry, and only CcaConstantIndex is announced.
          if (this._ccaConstantIndex == value)
            return;
          this._ccaConstantIndex = value;
          this._ccaConstantValue = Enum.BatteryTechnologyValue[this._ccaConstantIndex];
          this.InvokePropertyChanged("CcaConstantIndex");
        }
      }

      public int ResultRange
      {
        get
        {
          return this._resultRange;
        }
        set
        {
          this._resultRange = value;
          this.InvokePropertyChanged("ResultRange");
        }
      }

      public int ResultSpecialRange
      {
        get
        {
          return this._resultSpecialRange;
        }
        set
        {
          this._resultSpecialRange = value;
          this.InvokePropertyChanged("ResultSpecialRange");
        }
      }

      public decimal[] Volt0
      {
        get
        {
          return this._volt0;
        }
        set
        {
          this._volt0 = value;
          this.InvokePropertyChanged("Volt0");
        }
      }

      public decimal[] Volt1
      {
        get
        {
          return this._volt1;
        }
        set
        {
          this._volt1 = value;
          this.InvokePropertyChanged("Volt1");
        }
      }

      public decimal[] Zin0
      {
        get
        {
          return this._zin0;
        }
        set
        {
          this._zin0 = value;
          this.InvokePropertyChanged("Zin0");
        }
      }

      public decimal[] Zin1
      {
        get
        {
          return this._zin1;
        }
        set
        {
          this._zin1 = value;
          this.InvokePropertyChanged("Zin1");
        }
      }

      public int[] ResultIndex
      {
        get
        {
          return this._resultIndex;
        }
        set
        {
          this._resultIndex = value;
          this.InvokePropertyChanged("ResultIndex");
        }
      }

      public BatMonDataBase()
      {
        this.ProfileName = "Profile Name";
        this.BatteryModel = "Battery Model";
        this.Manufacture = "Manufacture";
        this.StageCount = 6;
        this.CapacityAh = new Decimal(5);
        this.ZinRangeStart = new Decimal(10);
        this.ZinRangeEnd = new Decimal(15);
        this.ResultRange = 10;
        this.ResultSpecialRange = 0;
        // Order matters. If 250 sits at a position other than 0, the next line's index 0 replaces
        // the value with the table's first entry. If 250 is first or absent, the index is already
        // 0 and the value stays 250.
        this.CcaConstantValue = 250;
        this.CcaConstantIndex = 0;
        this.Volt0 = new decimal[5];
        this.Volt1 = new decimal[5];
        this.Zin0 = new decimal[5];
        this.Zin1 = new decimal[5];
        // 25 slots, of which only the first 10 get 0 to 9; the rest stay 0.
        this.ResultIndex = new int[25];
        for (int index = 0; index < 10; ++index)
          this.ResultIndex[index] = index;
        // The setter sees ten null slots here and attaches no stage handlers; the loop at the end
        // of the constructor does that instead.
        this.StageDatas = new StageData[10];
        this.StageDatas[0] = new StageData(0, Enum.Stage.Diagnostic);
        this.StageDatas[1] = new StageData(1, Enum.Stage.CCurrent);
        // Slots 2 to 5 start NotUsed as well.
        for (int index = 2; index < 6; ++index)
          this.StageDatas[index] = new StageData(index, Enum.Stage.NotUsed);
        this.StageDatas[6] = new StageData(6, Enum.Stage.NotUsed);
        this.StageDatas[7] = new StageData(7, Enum.Stage.NotUsed);
        this.StageDatas[8] = new StageData(8, Enum.Stage.NotUsed);
        this.StageDatas[9] = new StageData(9, Enum.Stage.NotUsed);
        // Stages made here forward their changes under the name ".ctor", not "StageDatas".
        foreach (StageData stageData in this._stageDatas)
          stageData.PropertyChanged += (sender, args) => this.InvokePropertyChanged(".ctor");
      }

      /// <summary>
      /// The field attribute keeps subscribers out of runtime serialization.
      /// </summary>
      [field: NonSerialized]
      public event PropertyChangedEventHandler PropertyChanged;

      protected void InvokePropertyChanged([CallerMemberName] string prop = "")
      {
        // Reading the delegate once into a local means the null check and the call see the same
        // subscriber list. Every caller here passes the name explicitly.
        PropertyChangedEventHandler changedEventHandler = this.PropertyChanged;
        if (changedEventHandler == null)
          return;
        changedEventHandler(this, new PropertyChangedEventArgs(prop));
      }

      /// <summary>
      /// The argument's runtime type picks the serializer, so toSerialize must not be null.
      /// SerializeObjectDataTable does exactly the same.
      /// </summary>
      public static string SerializeObject<T>(T toSerialize)
      {
        XmlSerializer xmlSerializer = new XmlSerializer(toSerialize.GetType());
        using (StringWriter writer = new StringWriter())
        {
          xmlSerializer.Serialize(writer, toSerialize);
          return writer.ToString();
        }
      }

      public static string SerializeObjectDataTable<T>(T toSerialize)
      {
        XmlSerializer xmlSerializer = new XmlSerializer(toSerialize.GetType());
        using (StringWriter writer = new StringWriter())
        {
          xmlSerializer.Serialize(writer, toSerialize);
          return writer.ToString();
        }
      }

      /// <summary>
      /// Reads DataTable XML, refusing DTDs and external resolution like the other loaders.
      /// </summary>
      public static DataTable DeserializeObjectDataTable(string serializedData)
      {
        XmlSerializer xmlSerializer = new XmlSerializer(typeof (DataTable));
        using (TextReader input = new StringReader(serializedData))
        using (XmlReader reader = XmlReader.Create(input, new XmlReaderSettings() { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
          return (DataTable) xmlSerializer.Deserialize(reader);
      }

      /// <summary>
      /// Unlike XMLDeserialize, it neither checks for empty input nor wraps failures, so exceptions
      /// reach the caller unchanged. Parent links are restored here too.
      /// </summary>
      public static POWER_BOOSTERMAIN.MasterStructureData DeserializeObject(
        string serializedData)
      {
        XmlSerializer xmlSerializer = new XmlSerializer(typeof (POWER_BOOSTERMAIN.MasterStructureData));
        using (TextReader input = new StringReader(serializedData))
        using (XmlReader reader = XmlReader.Create(input, new XmlReaderSettings() { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
        {
          var data = (POWER_BOOSTERMAIN.MasterStructureData) xmlSerializer.Deserialize(reader);
          data.OnSerializedMethod(new StreamingContext());
          return data;
        }
      }
    }

    /// <summary>
    /// Values are explicit and skip 1, so any integer mapping depends on these numbers, not on
    /// member order.
    /// </summary>
    private enum ChargeType
    {
      ChargeNoBattery = 0,
      ChargeDiagnostic = 2,
      ChargeCCurrent = 3,
      ChargeCVoltage = 4,
      ChargeFloating = 5,
      ChargeStandby = 6,
      ChargeNotUsed = 7,
    }

    /// <summary>
    /// Implicit values run 0 to 13 in declaration order, so inserting or reordering members changes
    /// their numbers.
    /// </summary>
    private enum DisplayState
    {
      DisplayInit,
      DisplayVersion,
      DisplayNoBattery,
      DisplayPolarity,
      DisplayStandby,
      DisplayCharge,
      DisplayAnalysis,
      DisplayDetected,
      DisplayError,
      DisplayProfile,
      DisplayBad,
      DisplayOverVoltage,
      DisplayCapacity,
      DisplayFull,
    }
  }
}
