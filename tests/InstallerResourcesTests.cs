using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Resources;
using Xunit;

namespace IxsatixDesktop.Tests;

// B5: the installer's texts follow the language chosen on the Welcome page (Languages.UpdateCulture sets the UI culture)
public class InstallerResourcesTests
{
    [Fact]
    public void ChineseSatelliteHoldsEveryTextAndEnglishComesBack()
    {
        string configuration = new DirectoryInfo(AppContext.BaseDirectory).Parent!.Name;
        string bootstrapper = Path.GetFullPath(Path.Combine(AppContext.BaseDirectory, "../../../../001_ViewModels/bin", configuration, "net10.0-windows/Bootstrapper.dll"));
        var resources = new ResourceManager("Bootstrapper.Resources.Resources", Assembly.LoadFrom(bootstrapper));
        var chinese = new CultureInfo("zh-CN");

        var neutralNames = resources.GetResourceSet(CultureInfo.InvariantCulture, true, false)!.Cast<DictionaryEntry>()
            .Select(entry => (string)entry.Key).Where(name => name.StartsWith("IDS_")).ToList();
        var chineseSet = resources.GetResourceSet(chinese, true, false)!;
        Assert.All(neutralNames, name => Assert.NotNull(chineseSet.GetString(name)));

        Assert.Equal("立即安装", resources.GetString("IDS_INSTALL_NOW", chinese));
        Assert.Equal("正在安装 setup.msi...", string.Format(resources.GetString("IDS_INSTALLING_PACKAGE", chinese)!, "setup.msi"));
        Assert.Equal("Install now", resources.GetString("IDS_INSTALL_NOW", new CultureInfo("en-US")));
    }
}
