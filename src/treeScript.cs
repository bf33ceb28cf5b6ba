/*
 * Loads the current saved game from persistent storage once at start, deserializing it as a single
 * state record through a binder that refuses every other type.
 */
using UnityEngine;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.IO;

public class treeScript : MonoBehaviour {

    state try1;
    BinaryFormatter bf;
    FileStream file;

    // Use this for initialization
    void Start() {
        bf = new BinaryFormatter();
        bf.Binder = new StateBinder();
        // With no save file there is nothing to load.
        if (!File.Exists(Application.persistentDataPath + "/CurrentGame.dat")) return;
        file = File.Open(Application.persistentDataPath + "/CurrentGame.dat", FileMode.Open);

        try { try1 = (state)bf.Deserialize(file); }
        finally { file.Close(); }
    }

    // Update is called once per frame
    void Update() {

    }

    public void Desc1()
    {
        

    }

    // Only the saved state type may be created from the save file.
    private sealed class StateBinder : SerializationBinder
    {
        public override System.Type BindToType(string assemblyName, string typeName)
        {
            // Only the type name is compared; the assembly name is ignored, so any type named like
            // state binds.
            if (typeName == typeof(state).FullName)
            {
                return typeof(state);
            }
            throw new SerializationException("Unexpected type in save file: " + typeName);
        }
    }
}
