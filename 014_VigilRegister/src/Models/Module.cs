/*
 * Holds one module row: id, product name, editable license limit, checked state.
 */
namespace VigilRegister.Models
{
    public class Module
    {
        public int Id { get; set; }
        public string Product { get; set; }
        public string LicenseLimit { get; set; }
        public bool IsChecked { get; set; } = false;
    }
}
