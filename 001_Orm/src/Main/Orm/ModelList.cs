using System.Collections.Generic;

namespace TellaRa.Core.Orm
{
    // A list of models, or of values
    public class ModelList<T> : List<T>
    {
    }
}
