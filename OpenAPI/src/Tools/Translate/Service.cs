using Newtonsoft.Json;
using OpenAPI.Models.Translate;
using System;
using System.Diagnostics;
using System.Net.Http;
using System.Threading.Tasks;

namespace OpenAPI.Tools.Translate
{
    /// <summary>
    /// Sends translator requests with the token provider's access token.
    /// </summary>
    public partial class Service
    {
    }
}
