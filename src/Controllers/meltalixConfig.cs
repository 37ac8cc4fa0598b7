/*
 * Plain settings object holding one host name string.
 */
using Newtonsoft.Json;

namespace MitaRen.Controllers
{
    class meltalixConfig
    {
        /// <summary>
        /// Null until assigned; no format check here.
        /// </summary>
        public string hostName { get; set; }
    }
}
