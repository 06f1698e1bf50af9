/*
 * Declares four Translate feature values, numbered 0 through 3 in declaration order.
 */
using System.Web;

namespace OpenAPI.Models.Translate
{
    public enum APIFeature
    {
        GetLanguagesForTranslate,
        GetLanguagesNames,
        Detect,
        Translate
    }
}
