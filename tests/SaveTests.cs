using UnityEngine;
using Xunit;

// The game keeps its state in statics: no two tests run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class SaveTests
{
    [Fact]
    public void AFlagThatIsSetIsReadBackFromPlayerPrefsByAFreshLoad()
    {
        Runtime.scenes["Save"] = () => new GameObject("Manager").AddComponent<DataSaveLoad>();
        PlayerPrefs.DeleteAll();
        Runtime.Load("Save");
        DataSaveLoad.Rack1Clear = true;

        Runtime.Load("Save");
        Assert.True(DataSaveLoad.Rack1Clear);

        PlayerPrefs.DeleteAll();
        Runtime.Load("Save");
        Assert.False(DataSaveLoad.Rack1Clear);
    }
}
