using UnityEngine;

public class TestCsharp : MonoBehaviour
{
    // Start is called before the first frame update
    void Start()
    {
        // Binds by position, so local names need not match the tuple's element names.
        var (Name, Address,Address2,Address3) = GetAddressInfo();
        Debug.Log(Name);
        Debug.Log(Address);
        Debug.Log(Address2);
        Debug.Log(Address3);
    }

    (bool, string) GetOneAddress()=>
        (true,"00000x");
    
    (string Name,string Address,string, string) GetAddressInfo()=>
        ("爆炸","00000x","good","x");

    // Update is called once per frame
    void Update()
    {
        
    }
}
