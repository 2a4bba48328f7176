/*
 * Generates C# assignment statements that re-find an object's references by hierarchy path, and
 * logs them as one block. PrintFieldInfo reflects over the public fields of an object. For each
 * non-null field whose type's short name is in a fixed set of UI, audio, transform and array
 * types, it asks DiGuiChazhao for the slash-separated path from a given root to the referenced
 * object. It appends a line such as okBtn=this.transform.Find("Bar/OkBtn").GetComponent<Button>();
 * to the static Allstring buffer and logs the buffer at the end. The root should be the transform
 * the generated code runs on, since every statement starts from this.transform.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class FindYinYong 
{
   /// <summary>
   /// Only types matched by name below produce output; fields of other types and fields holding
   /// null are passed over. Matching compares FieldType.Name, the type name without its namespace,
   /// and array types carry a trailing [] in that name, which is how the array branches are told
   /// apart from the single-object ones.
   /// </summary>
   public static void PrintFieldInfo(object classInstance, Transform trasParent)
    {
        // Reset first so the log holds only this call's statements.
        Allstring = "";
        // Type is a class that contains all reflection methods, get the object type, each script is a type
        var type = classInstance.GetType();

        // GetFields with no arguments returns only public fields, so private or protected
        // serialized fields never appear in the output.
        var fieldInfos = type.GetFields();
        // Walk through each field in the class
        foreach (var fieldInfo in fieldInfos)
        {

            // Get each variable in the script, use GetValue(object) to get
            object o = fieldInfo.GetValue(classInstance);
            // This is a plain reference check on object, and a destroyed or missing Unity object
            // still passes it; the Transform and GameObject branches therefore compare again
            // through Unity's overloaded equality.
            if (o != null)
            {
                // Print out the text
                if (fieldInfo.FieldType.Name == "Button")
                {
                    Button btn = o as Button;
                    string strpath = DiGuiChazhao("", btn.transform, trasParent);
                    // The text is the field name, the path from DiGuiChazhao and the short type
                    // name: a Button field okBtn at Panel/Bar/OkBtn under root Panel gives
                    // okBtn=this.transform.Find("Bar/OkBtn").GetComponent<Button>(); on its own
                    // new line.
                    string strEvents = string.Format(fieldInfo.Name + "=this.transform.Find(\""+ strpath + "\").GetComponent<" + fieldInfo.FieldType.Name + ">();");
                    Allstring = Allstring + "\n" + strEvents;
                }
                if (fieldInfo.FieldType.Name == "ArtNum")
                {
                    ArtNum btn = o as ArtNum;
                    string strpath = DiGuiChazhao("", btn.transform, trasParent);
                    string strEvents = string.Format(fieldInfo.Name + "=this.transform.Find(\"" + strpath + "\").GetComponent<" + fieldInfo.FieldType.Name + ">();");
                    Allstring = Allstring + "\n" + strEvents;
                }
                if (fieldInfo.FieldType.Name  == "Image")
                {
                    Image btn = o as Image;
                    string strpath = DiGuiChazhao("", btn.transform, trasParent);
                    string strEvents = string.Format(fieldInfo.Name + "=this.transform.Find(\"" + strpath + "\").GetComponent<" + fieldInfo.FieldType.Name + ">();");
                    Allstring = Allstring + "\n" + strEvents;
                }
                if (fieldInfo.FieldType.Name== "UIEventListener")
                {
                    UIEventListener btn = o as UIEventListener;
                    string strpath = DiGuiChazhao("", btn.transform, trasParent);
                    string strEvents = string.Format(fieldInfo.Name + "=this.transform.Find(\"" + strpath + "\").GetComponent<" + fieldInfo.FieldType.Name + ">();");
                    Allstring = Allstring + "\n" + strEvents;
                }
                if (fieldInfo.FieldType.Name == "ArtNumZeng")
                {
                    ArtNumZeng btn = o as ArtNumZeng;
                    string strpath = DiGuiChazhao("", btn.transform, trasParent);
                    string strEvents = string.Format(fieldInfo.Name + "=this.transform.Find(\"" + strpath + "\").GetComponent<" + fieldInfo.FieldType.Name + ">();");
                    Allstring = Allstring + "\n" + strEvents;
                }
                if (fieldInfo.FieldType.Name == "AudioSource")
                {
                    AudioSource btn = o as AudioSource;
                    string strpath = DiGuiChazhao("", btn.transform, trasParent);
                    string strEvents = string.Format(fieldInfo.Name + "=this.transform.Find(\"" + strpath + "\").GetComponent<" + fieldInfo.FieldType.Name + ">();");
                    Allstring = Allstring + "\n" + strEvents;
                }
                if (fieldInfo.FieldType.Name == "Text")
                {
                    Text btn = o as Text;
                    string strpath = DiGuiChazhao("", btn.transform, trasParent);
                    string strEvents = string.Format(fieldInfo.Name + "=this.transform.Find(\"" + strpath + "\").GetComponent<" + fieldInfo.FieldType.Name + ">();");
                    Allstring = Allstring + "\n" + strEvents;
                }
                if (fieldInfo.FieldType.Name == "InputField")
                {
                    InputField btn = o as InputField;
                    string strpath = DiGuiChazhao("", btn.transform, trasParent);
                    string strEvents = string.Format(fieldInfo.Name + "=this.transform.Find(\"" + strpath + "\").GetComponent<" + fieldInfo.FieldType.Name + ">();");
                    Allstring = Allstring + "\n" + strEvents;
                }
                if (fieldInfo.FieldType.Name == "Toggle")
                {
                    Toggle cb = o as Toggle;
                    string strpath = DiGuiChazhao("", cb.transform, trasParent);
                    string strEvents = string.Format(fieldInfo.Name + "=this.transform.Find(\"" + strpath + "\").GetComponent<" + fieldInfo.FieldType.Name + ">();");
                    Allstring = Allstring + "\n" + strEvents;
                }
                if (fieldInfo.FieldType.Name == "Transform")
                {
                    Transform tras = o as Transform;
                    // Typed as Transform, this comparison uses Unity's equality, so a reference to
                    // a destroyed object is skipped, and continue moves on to the next field.
                    if (tras == null)
                    {
                        continue;
                    }
                    string strpath = DiGuiChazhao("", tras.transform, trasParent);
                    // A Transform field needs no GetComponent, so the statement stops at Find.
                    string strEvents = string.Format(fieldInfo.Name + "=this.transform.Find(\"" + strpath + "\");");
                    Allstring = Allstring + "\n" + strEvents;
                }
                if (fieldInfo.FieldType.Name == "GameObject")
                {
                    GameObject go = o as GameObject;
                    if (go == null)
                    {
                        continue;
                    }
                    string strpath = DiGuiChazhao("", go.transform, trasParent);
                    // GameObject fields take .gameObject from the found transform instead of a
                    // component lookup.
                    string strEvents = string.Format(fieldInfo.Name + "=this.transform.Find(\"" + strpath + "\").gameObject;");
                    Allstring = Allstring + "\n" + strEvents;
                }
                if (fieldInfo.FieldType.Name == "Toggle[]")
                {
                    Toggle[] toggles = o as Toggle[];
                    // Each element becomes its own indexed statement such as slots[2]=..., keeping
                    // the source index so the generated code fills the same positions; the target
                    // array must already be allocated where that code runs.
                    for (int i = 0; i < toggles.Length; i++)
                    {
                       
                        string strpath = DiGuiChazhao("", toggles[i].transform, trasParent);
                        string strEvents = string.Format(fieldInfo.Name + "[" + i.ToString()+ "]=this.transform.Find(\"" + strpath + "\").GetComponent<Toggle>();");
                        Allstring = Allstring + "\n" + strEvents;
                    }

                }
                if (fieldInfo.FieldType.Name == "Button[]")
                {
                    Button[] btns = o as Button[];
                    for (int i = 0; i < btns.Length; i++)
                    {
                        string strpath = DiGuiChazhao("", btns[i].transform, trasParent);
                        string strEvents = string.Format(fieldInfo.Name + "[" + i.ToString() + "]=this.transform.Find(\"" + strpath + "\").GetComponent<Button>();");
                        Allstring = Allstring + "\n" + strEvents;
                    }

                }
                if (fieldInfo.FieldType.Name == "Transform[]")
                {
                    Transform[] tras = o as Transform[];
                    for (int i = 0; i < tras.Length; i++)
                    {
                        // Null elements are skipped, so the generated code leaves those indices
                        // unset while later elements keep their original numbers.
                        if (tras[i]==null)
                        {
                            continue;
                        }
                        string strpath = DiGuiChazhao("", tras[i].transform, trasParent);
                        string strEvents= string.Format(fieldInfo.Name + "[" + i.ToString() + "]=this.transform.Find(\""+ strpath + "\");");
                        Allstring = Allstring + "\n" + strEvents;
                    }

                }
                if (fieldInfo.FieldType.Name == "Image[]")
                {
                    Image[] images = o as Image[];
                    for (int i = 0; i < images.Length; i++)
                    {
                        string strpath = DiGuiChazhao("", images[i].transform, trasParent);
                        string strEvents = string.Format(fieldInfo.Name + "[" + i.ToString() + "]=this.transform.Find(\"" + strpath + "\").GetComponent<Image>();");
                        Allstring = Allstring + "\n" + strEvents;
                    }
                }
                if (fieldInfo.FieldType.Name== "GameObject[]")
                {
                    GameObject[] go = o as GameObject[];
                    for (int i = 0; i < go.Length; i++)
                    {
                        if (go[i]==null)
                        {
                            continue;
                        }
                        string strpath = DiGuiChazhao("", go[i].transform, trasParent);
                        string strEvents = string.Format(fieldInfo.Name + "[" + i.ToString() + "]=this.transform.Find(\"" + strpath + "\").gameObject;");
                        Allstring = Allstring + "\n" + strEvents;
                    }

                }
                if (fieldInfo.FieldType.Name == "Text[]")
                {
                    Text[] txts = o as Text[];
                    for (int i = 0; i < txts.Length; i++)
                    {
                        
                        string strpath = DiGuiChazhao("", txts[i].transform, trasParent);
                        string strEvents = string.Format(fieldInfo.Name + "[" + i.ToString() + "]=this.transform.Find(\"" + strpath + "\").GetComponent<Text>();");
                        Allstring = Allstring + "\n" + strEvents;
                    }
                }
                if (fieldInfo.FieldType.Name == "InputField[]")
                {
                    InputField[] txts = o as InputField[];
                    for (int i = 0; i < txts.Length; i++)
                    {
                        string strpath = DiGuiChazhao("", txts[i].transform, trasParent);
                        string strEvents = string.Format(fieldInfo.Name + "[" + i.ToString() + "]=this.transform.Find(\"" + strpath + "\").GetComponent<InputField>();");
                        Allstring = Allstring + "\n" + strEvents;

                    }
                }
                if (fieldInfo.FieldType.Name == "Vector3[]")
                {
                    Vector3[] plvs = o as Vector3[];
                    for (int i = 0; i < plvs.Length; i++)
                    {
                       
                        // Vector3 values have no hierarchy path, so the components themselves are
                        // written out: an element (1, 2, 0) at index 0 of field pts becomes
                        // pts[0]=new Vector3(1,2,0);.
                        string strEvents = string.Format(fieldInfo.Name + "[" + i.ToString() + "]=new Vector3(" + plvs[i].x.ToString()+","+ plvs[i].y.ToString()+","+ plvs[i].z.ToString()+");");
                        Allstring = Allstring + "\n" + strEvents;
                    }

                }
            }
        }
        // All statements go out in a single log entry, and the text starts with a newline because
        // each statement is prefixed with one.
        Debug.Log(Allstring);
    }


    /// <summary>
    /// Shared buffer for PrintFieldInfo; because it is static, it holds the output of whichever
    /// call ran last.
    /// </summary>
    static private string Allstring;

    /// <summary>
    /// True only for a constructed List&lt;T&gt;; arrays and other generic collections give false.
    /// </summary>
    static private bool IsListT(System.Type type)
    {
        if (type.IsGenericType &&
            type.GetGenericTypeDefinition() == typeof(System.Collections.Generic.List<>))
        {
            return true;
        }
        return false;
    }

    //找全

    static string DiGuiChazhao(string strname, Transform thisGo, Transform varRootParent)
    {
        // Builds the path bottom-up by recursion: each call prepends the current object's name and
        // moves to its parent until it reaches an object named like the root. For root Panel and a
        // button at Panel/Bar/OkBtn, the calls give OkBtn, then Bar/OkBtn, then stop at Panel and
        // return Bar/OkBtn. Running out of parents before meeting the root logs the root's name
        // and returns an empty string, which drops the partial path.
        if (thisGo == null)
        {
            Debug.Log(varRootParent.name);
            return "";
        }
        if (varRootParent == null)
        {
            Debug.Log(thisGo.name);
        }
        // The stop test compares names, not identity, so the first ancestor sharing the root's
        // name ends the walk; an object that is itself the root yields an empty path.
        if (thisGo.name == varRootParent.name)
        {
            return strname;
        }
        else
        {
            // The first name gets no separator, which gives the slash-joined form that
            // Transform.Find expects for a relative path.
            if (strname == "")
            {
                strname = thisGo.name;
            }
            else
            {
                strname = thisGo.name + "/" + strname;
            }
            return DiGuiChazhao(strname, thisGo.parent, varRootParent);
        }
    }


}
