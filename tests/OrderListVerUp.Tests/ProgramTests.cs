/*
 * Exercises the console program end to end: each test prepares the setting file, or leaves it
 * absent, in a fresh temporary folder, runs the program's entry point, and then inspects the file.
 * The constructor makes that folder current and Dispose leaves it before deleting it, so every
 * test sees only its own files. Files are written and read back with one XmlSerializer for
 * OrderDataManagerSetting.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using Xunit;

namespace OrderListVerUp.Tests
{
  /// <summary>
  /// Runs the program through its own entry point in a fresh folder; the tests stay in this one
  /// class because each changes the process's current folder.
  /// </summary>
  public class ProgramTests : IDisposable
  {
    // The same path string as in Program.Main: outside Windows it is one file name in the current folder.
    const string SettingFilePath = @"C:\DradeVio\Console\Config\System\Platform\System\PluginSetting\OrderDataManager\OrderDataManagerSetting.xml";

    readonly string folder = Directory.CreateTempSubdirectory().FullName;
    readonly string filePath;
    readonly XmlSerializer serializer = new XmlSerializer(typeof(OrderDataManagerSetting));

    public ProgramTests()
    {
      // Path.Combine returns the second argument unchanged when it is rooted, so the temporary
      // folder prefix applies only where the string is not a rooted path.
      filePath = Path.Combine(folder, SettingFilePath);
      // The program opens the path relative to the current folder, so this points it at the
      // temporary folder.
      Directory.SetCurrentDirectory(folder);
    }

    public void Dispose()
    {
      // Steps out of the folder first, so the recursive delete doesn't remove the current
      // directory.
      Directory.SetCurrentDirectory(Path.GetTempPath());
      Directory.Delete(folder, true);
    }

    static void RunProgram()
    {
      // Calls the entry point of the assembly that defines OrderDataManagerSetting through
      // reflection, passing an empty argument array; an exception from it would surface wrapped in
      // TargetInvocationException.
      typeof(OrderDataManagerSetting).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
    }

    OrderDataManagerSetting ReadBack()
    {
      using (FileStream fs = File.OpenRead(filePath))
      {
        return (OrderDataManagerSetting)serializer.Deserialize(fs);
      }
    }

    [Fact]
    public void SetsMaxShotTo32AndKeepsOtherValues()
    {
      // Every field is set to a non-default value, so a value dropped by the rewrite would fail an
      // assertion.
      OrderDataManagerSetting setting = new OrderDataManagerSetting
      {
        MaxShotInExposureTransaction = 16,
        EmergencyPatientPrefix = "EM-",
        MppsSendUnit = 3,
        UseCodeMeaning = true,
        RisCodeConvertTableSeparator = OrderDataManagerSetting.TableSeparator.tab,
        List = new List<AvailableDetectorAndModality>
        {
          new AvailableDetectorAndModality { SubmasterCode = "DX" },
          new AvailableDetectorAndModality { SubmasterCode = "CR" }
        },
        HSProcCompulsionSwitchSet = new CompulsionSwitch { DRswitch = "ON", CRswitch = "OFF" }
      };
      using (FileStream fs = File.Create(filePath))
      {
        serializer.Serialize(fs, setting);
      }

      RunProgram();

      OrderDataManagerSetting result = ReadBack();
      Assert.Equal(32, result.MaxShotInExposureTransaction);
      Assert.Equal("EM-", result.EmergencyPatientPrefix);
      Assert.Equal(3, result.MppsSendUnit);
      Assert.True(result.UseCodeMeaning);
      Assert.Equal(OrderDataManagerSetting.TableSeparator.tab, result.RisCodeConvertTableSeparator);
      Assert.Equal(new[] { "DX", "CR" }, result.List.ConvertAll(item => item.SubmasterCode));
      Assert.Equal("ON", result.HSProcCompulsionSwitchSet.DRswitch);
      Assert.Equal("OFF", result.HSProcCompulsionSwitchSet.CRswitch);
    }

    [Fact]
    public void CreatesMissingFileWithDefaultsPlus32()
    {
      // No file exists yet, so the program has to create it.
      RunProgram();

      OrderDataManagerSetting result = ReadBack();
      Assert.Equal(32, result.MaxShotInExposureTransaction);
      Assert.Equal(OrderDataManagerSetting.TableSeparator.comma, result.RisCodeConvertTableSeparator);
    }

    [Fact]
    public void LeavesFileAlreadyAt32Untouched()
    {
      // A rewrite would add the XML declaration and namespaces, so the bytes would differ.
      File.WriteAllText(filePath, "<OrderDataManagerSetting><MaxShotInExposureTransaction>32</MaxShotInExposureTransaction></OrderDataManagerSetting>");
      byte[] before = File.ReadAllBytes(filePath);

      RunProgram();

      Assert.Equal(before, File.ReadAllBytes(filePath));
    }

    [Fact]
    public void SwallowsErrorWhileWriting()
    {
      // A directory at the file's path makes writing fail; the test passes only if the program
      // handles that without throwing.
      Directory.CreateDirectory(filePath);

      RunProgram();

      Assert.True(Directory.Exists(filePath));
    }
  }
}
