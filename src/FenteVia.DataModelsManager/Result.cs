namespace FenteVia.DataModelsManager
{
    /// <summary>A reply carrying the result of a procedure.</summary>
    public class Result<T>
    {
        public Result(T data)
        {
            Data = data;
        }

        public T Data { get; set; }
    }
}
