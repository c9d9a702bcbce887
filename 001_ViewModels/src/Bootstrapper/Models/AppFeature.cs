/*
 * Holds one install feature's id, name, selected and installed flags, and size, with no behavior
 * of its own.
 */
namespace Bootstrapper.Models
{
    //
    // AppFeature 应用程序安装功能选项类
    // 保存应用程序安装选项是否被选定变量 以及每个选项的大小信息
    //
    class AppFeature
    {
        public string Id { get; set; }

        public string Name { get; set; }

        public bool IsChecked { get; set; }

        public bool IsInstalled { get; set; }

        public long Size { get; set; }
    }
}
