// Stand-in for the Behave runtime's IBehaveAsset (Behave.Assets): the asset interface BehaveAsset
// implements (the tree library's data and its path).
namespace Behave.Assets
{
    public interface IBehaveAsset
    {
        byte[] Data { get; set; }
        string Path { get; }
    }
}
