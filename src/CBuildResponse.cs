using UnityEngine;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;


/// <summary>
/// Success result carrying a build as a JSON string.
/// </summary>
public class CBuildResponse : CAsyncSuccessObject
{
    public string m_build; //to transmit serialized properly, as this uses unity components as members

    public CBuildResponse(CCharacterBuildDefinition build) 
    {
        m_build = JsonConvert.SerializeObject(build);
    }

    /// <summary>
    /// Each call deserializes a new copy; changes to the result are not written back to m_build.
    /// </summary>
    public CCharacterBuildDefinition GetBuild()
    {
        return JsonConvert.DeserializeObject<CCharacterBuildDefinition>(m_build);
    }

    public override string ToString()
    {
        return "Success, Jsonbuild: " + m_build;
    }
}
