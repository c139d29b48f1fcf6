/*
 * Holds the plugin settings as plain objects that XmlSerializer reads from and writes back to an
 * XML file, with one element per public property or field. OrderDataManagerSetting is the root
 * object. Its List field holds AvailableDetectorAndModality items, and HSProcCompulsionSwitchSet
 * nests a CompulsionSwitch. No member checks its value, so an absent element leaves the type's
 * default unless an initializer sets another.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace OrderListVerUp
{
  /// <summary>
  /// Each public member is matched to an XML element by its exact name, so renaming a member means
  /// an existing file's value for it is no longer read. Because the whole object is written back on
  /// save, any element with no matching member is lost.
  /// </summary>
  public class OrderDataManagerSetting
  {
    /// <summary>
    /// XmlSerializer stores a value as its member name, comma or tab. Since the values start at 1,
    /// the default 0 names neither, and the property below has an initializer so a new instance
    /// does not hold 0.
    /// </summary>
    public enum TableSeparator
    {
      comma = 1,
      tab = 2
    }

    //StudyType(Study/Series)
    public int Series_Type
    {
      get;
      set;
    }

    //EmergencyPatientPrefix
    public string EmergencyPatientPrefix
    {
      get;
      set;
    }

    //EmergencyPatientSuffix
    public string EmergencyPatientSuffix
    {
      get;
      set;
    }

    //MaxShotInExposureTransaction
    public int MaxShotInExposureTransaction
    {
      // Program replaces any value other than 32 with 32 and rewrites the file.
      get;
      set;
    }

    //FilePath:RisCodeConvertTable
    public string FilePath_RisCodeConvertTable
    {
      get;
      set;
    }

    //RisCodeConvertTableSeparator
    public TableSeparator RisCodeConvertTableSeparator
    {
      // The initializer runs before deserialization fills the members, so a file without this
      // element still yields comma.
      get;
      set;
    } = TableSeparator.comma;

    //UseCodingSchemeDesignator
    public bool UseCodingSchemeDesignator
    {
      get;
      set;
    }

    //UseCodeMeaning
    public bool UseCodeMeaning
    {
      get;
      set;
    }

    //NotExchangeExamCode
    public string NotExchangeExamCode
    {
      get;
      set;
    }

    //DefaultExamCode
    public string DefaultExamCode
    {
      get;
      set;
    }

    //FilePath:OrderFile
    public string FilePath_OrderFile
    {
      get;
      set;
    }

    // Study Accord部位コードリスト
    public string StudyOutSystem
    {
      get;
      set;
    }

    // MPPS送信単位
    public int MppsSendUnit
    {
      get;
      set;
    }

    // 出力形式
    public string OutputMode
    {
      get;
      set;
    }

    public string DiscontinuationRisOutputMode
    {
      get;
      set;
    }

    // 出力フラグ
    public string OutputFlag
    {
      get;
      set;
    }

    // 出力タイミング
    public string OutputTiming
    {
      get;
      set;
    }

    // 確認間隔
    public int RisQueCheckInterval
    {
      get;
      set;
    }

    // 確認リトライ回数
    public int RisQueCheckRetryCountLimit
    {
      get;
      set;
    }

    // 切り離し処理時刻
    public int StudyOutDetachType
    {
      get;
      set;
    }

    // 切り離し処理時刻
    public int ImageOutDetachType
    {
      get;
      set;
    }

    // Study OUT部位情報By Studi4.6.2、4.7.1
    public string StudyAccordItemCode
    {
      get;
      set;
    }

    // 画像データ保管期間
    public int OriginalSavePeriod
    {
      get;
      set;
    }

    // システム領域（空き容量のチェック）
    public int SystemSpace
    {
      get;
      set;
    }

    // 削除機能
    public bool DeleteFunction
    {
      get;
      set;
    }

    // 先行削除
    public bool PriorDeleteAoutFlg
    {
      get;
      set;
    }

    // 先行削除固定値
    public int PriorDeleteFixValue
    {
      get;
      set;
    }

    // 先行削除上限値
    public int PriorDeleteUpper
    {
      get;
      set;
    }

    // 保存場所
    public string FilePath_IMG
    {
      get;
      set;
    }

    // 保存場所
    public string FilePath_CIMG
    {
      get;
      set;
    }

    // 保存場所
    public string FilePath_IDM
    {
      get;
      set;
    }

    // 保存場所
    public string FilePath_THUMB
    {
      get;
      set;
    }

    // 保存場所
    public string FilePath_IAT
    {
      get;
      set;
    }

    // 保存場所
    public string FilePath_IHD
    {
      get;
      set;
    }

    // 保存場所
    public string FilePath_IRM
    {
      get;
      set;
    }

    // 保存場所
    public string FilePath_IRS
    {
      get;
      set;
    }

    // ドライブ
    public string SpaceCheckDrive
    {
      get;
      set;
    }

    // 補足要求時の検索対象部門
    public string PatientSearch_DestinationMode
    {
      get;
      set;
    }

    // PerticipationOrg/Printter/PrinterFilm情報の入力要否
    public bool PatientInfoAccessFlgOn
    {
      get;
      set;
    }

    // 利用可能な部位とモダリティのペアのリスト
    public List<AvailableDetectorAndModality> List;

    // 強制送信／行わないのスイッチ設定
    public CompulsionSwitch HSProcCompulsionSwitchSet
    {
      // Like the List field above, this has no initializer, so it is null on a new instance or
      // when the file lacks its element.
      get;
      set;
    }
  }

  /// <summary>
  /// One entry of the List field; each item carries just one string.
  /// </summary>
  public class AvailableDetectorAndModality
  {
    // Submaster CodeValue/Scheme Designator/MeaningGeneratorからのモダリティの種類を格納する
    public string SubmasterCode
    {
      set;
      get;
    }
  }

  /// <summary>
  /// Written as child elements of HSProcCompulsionSwitchSet; either string is null when its element
  /// is absent.
  /// </summary>
  public class CompulsionSwitch
  {
    public string DRswitch
    {
      get;
      set;
    }
    public string CRswitch
    {
      get;
      set;
    }
  }
}
