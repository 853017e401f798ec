using UnityEngine;
using System.Reflection;

//Does the engine's and the scene's part: starts the component and calls its jobs by name
public class Program
{
    //The scene's part: the root with the component, every prefab array filled with two blank placeholders
    public static RandomCityGenerator LoadScene()
    {
        GameObject root = new GameObject("RandomCity");
        RandomCityGenerator city = root.AddComponent<RandomCityGenerator>();

        // GetFields() without flags returns only public fields, so only public GameObject[] arrays
        // get placeholders; any others keep whatever value they have.
        foreach(FieldInfo field in typeof(RandomCityGenerator).GetFields())
        {
            if(field.FieldType == typeof(GameObject[]))
            {
                // Two placeholders per array, named with the field name plus 0 or 1.
                GameObject[] prefabs = { new GameObject(field.Name + "0"), new GameObject(field.Name + "1") };
                prefabs[0].tag = field.Name;    //The tag shows which array a piece came from
                prefabs[1].tag = field.Name;
                field.SetValue(city, prefabs);
            }
        }
        return city;
    }//End LoadScene()

    //The engine's part: the scene, then the component's private Start()
    public static RandomCityGenerator StartCity()
    {
        RandomCityGenerator city = LoadScene();
        // Start is private, so the flags must include NonPublic. If Start is removed or made
        // public, GetMethod returns null and Invoke throws.
        typeof(RandomCityGenerator).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(city, null);
        return city;
    }//End StartCity()

    static int Main(string[] args)
    {
        RandomCityGenerator city = StartCity();
        Print("start", city);

        for(int i = 0; i < args.Length; i++)
        {
            string word = args[i];
            switch(word)
            {
                case "generate": city.GenerateRandomCity(); break;
                case "environment": city.ChangeEnvironment(); break;
                case "color": city.CycleCityColor(); break;
                case "dimensions": city.CycleSquareDimensions(); break;
                case "size": city.ChangeSize(); break;
                case "width": city.ChangeCityWidth(); break;
                case "height": city.ChangeCityHeight(); break;
                case "setup":
                    {
                        // setup takes the next six words in this order. A missing word throws
                        // IndexOutOfRangeException, and an enum name that does not match throws
                        // from Enum.Parse.
                        city.SetupCityOptions(System.Enum.Parse<CityColorTypes>(args[i + 1]), System.Enum.Parse<CityEnvironmentTypes>(args[i + 2]),
                                              System.Enum.Parse<LayoutGridSizeTypes>(args[i + 3]), bool.Parse(args[i + 4]),
                                              int.Parse(args[i + 5]), int.Parse(args[i + 6]));
                        // Skips the six consumed words so the loop goes on after them.
                        i = i + 6;
                        break;
                    }
                default:
                    {
                        System.Console.WriteLine("Unknown word: " + word);
                        // Stops at the first unknown word; words before it have already been
                        // applied and printed.
                        return 1;
                    }
            }
            Print(word, city);
        }
        return 0;
    }//End Main()

    //Prints the settings, the layout and every piece under the root
    static void Print(string word, RandomCityGenerator city)
    {
        System.Console.WriteLine(word + ": " + city.CurrentEnvironment + " " + city.CurrentCityColor + " " + city.CurrentSize + " "
                                 + city.CurrentLayoutGridSize + " Rows " + city.Rows + " Collums " + city.Collums);
        System.Console.Write(city.CityLayoutString);

        Transform root = city.gameObject.transform;
        // Only direct children of the root are listed, and pieces that lost their parent drop out.
        for(int i = 0; i < root.childCount; i++)
        {
            Transform piece = root.GetChild(i);
            System.Console.WriteLine(piece.gameObject.name + " " + piece.gameObject.tag + " " + piece.position + " "
                                     + piece.rotation.eulerAngles + " " + piece.localScale);
        }
    }//End Print()
}//End Program
