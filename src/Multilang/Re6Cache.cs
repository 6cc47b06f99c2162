using TalbeVex.SelvoMex.Properties;

namespace TalbeVex.SelvoMex.Multilang
{
    /// <summary>
    /// Gives the program's texts by key, from Properties/Resources.
    /// </summary>
    public class Re6Cache
    {
        public static Re6Cache Current { get; } = new Re6Cache();

        /// <summary>
        /// The text of the key, or null when there is no such key.
        /// </summary>
        public string GetTextElement(string id)
        {
            return Resources.ResourceManager.GetString(id, Resources.Culture);
        }
    }
}
