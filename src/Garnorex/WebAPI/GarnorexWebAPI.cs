namespace Garnorex.WebAPI
{
    /// <summary>
    /// Web API
    /// </summary>
    public class GarnorexWebAPI
    {
        /// <summary>
        /// Web APIの返却JSON
        /// </summary>
        public interface IAPIResultJson
        {
        }
    }
}
