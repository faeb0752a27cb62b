namespace Vigil.Patterns.Setting
{
    /// <summary>A settings group that reads itself from and writes itself to its store.</summary>
    public interface ISettingSerializer
    {
        bool Load();

        bool Save();
    }
}
