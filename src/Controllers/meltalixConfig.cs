using Newtonsoft.Json;

namespace MitaRen.Controllers
{
    /// <summary>
    /// Renaming this property changes the JSON key System.Text.Json reads from Json/meltalixConfig.json.
    /// </summary>
    class meltalixConfig
    {
        public string hostName { get; set; }
    }
}
