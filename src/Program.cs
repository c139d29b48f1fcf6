/*
 * Console entry point that loads the settings XML if it exists. When MaxShotInExposureTransaction
 * is not 32, it sets the value to 32 and saves the whole object back to the same path.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace OrderListVerUp
{
  class Program
  {
    static void Main(string[] args)
    {
      XmlSerializer deserializer = new XmlSerializer(typeof(OrderDataManagerSetting));
      string settingFilePath = @"C:\DradeVio\Console\Config\System\Platform\System\PluginSetting\OrderDataManager\OrderDataManagerSetting.xml";
      OrderDataManagerSetting setting = new OrderDataManagerSetting();

      // Without the file, a fresh instance with the value 0 is used, so the branch below writes a
      // new file of defaults.
      if (File.Exists(settingFilePath))
      {
        XmlReader xmlReader = XmlReader.Create(settingFilePath);
        setting = (OrderDataManagerSetting)deserializer.Deserialize(xmlReader);
        xmlReader.Close();
      }

      if (setting.MaxShotInExposureTransaction != 32)
      {
        setting.MaxShotInExposureTransaction = 32;

        // XmlSerializerオブジェクトを作成
        try
        {
          // FileMode.Create truncates the old file before writing. Any exception while writing is
          // caught and discarded, so Main ends without output.
          XmlSerializer serializer = new XmlSerializer(setting.GetType());

          // 書き込むファイルを開く
          using (FileStream fs = new FileStream(settingFilePath, FileMode.Create))
          {
            // シリアル化し、XMLファイルに保存する
            serializer.Serialize(fs, setting);

            // ファイルを閉じる
            fs.Close();
          }
        }
        catch (Exception)
        {
        }
      }
    } // static void Main(string[] args)

  } // class Program
} // namespace OrderListVerUp
