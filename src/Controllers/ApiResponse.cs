namespace MitaRen.Controllers
{
    /// <summary>A reply carrying the data of an action.</summary>
    public class ApiResponse<T>
    {
        public ApiResponse(T data)
        {
            Data = data;
        }

        public T Data { get; set; }
    }
}
