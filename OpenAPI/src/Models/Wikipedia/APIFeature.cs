/*
 * Declares two Wikipedia feature values, with query as 0 and opensearch as 1.
 */
using System.Web;

namespace OpenAPI.Models.Wikipedia
{
    public enum APIFeature
    {
        query,
        opensearch
    }


}
