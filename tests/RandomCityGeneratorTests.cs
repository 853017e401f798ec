/*
 * Runs each public job of RandomCityGenerator on a city started the way the example starts it,
 * then checks the piece counts, tags, scales, layout text and placement. Tests read the scene
 * through Pieces, which walks the root's children, and most checks go through AssertCity.
 * LoadScene tags each prefab with its array's field name, so a tag prefix tells which array family
 * a piece came from. The start city is 16 by 16, green, on the ground and at scale 1, and the
 * expected numbers build on that.
 */
using UnityEngine;
using System.Collections.Generic;
using Xunit;

//Each job through the example's start, then the rules the jobs rest on
public class RandomCityGeneratorTests
{
    //The pieces under the root in the scene
    static List<Transform> Pieces(RandomCityGenerator city)
    {
        List<Transform> pieces = new List<Transform>();
        // Only direct children of the root are counted, so pieces taken off the root no longer
        // show up.
        for(int i = 0; i < city.gameObject.transform.childCount; i++)
        {
            pieces.Add(city.gameObject.transform.GetChild(i));
        }
        return pieces;
    }//End Pieces()

    //Checks the number of pieces, that each came from an array of the given prefix and has the given scale
    static void AssertCity(RandomCityGenerator city, int count, string tagPrefix, float scale)
    {
        List<Transform> pieces = Pieces(city);
        Assert.Equal(count, pieces.Count);
        // Green arrays have tags that begin with "City", while other colours and space add a
        // prefix such as "BlueCity" or "Space".
        Assert.All(pieces, piece => Assert.StartsWith(tagPrefix, piece.gameObject.tag));
        // Comparing tuples checks all three axes in one assertion, and the failure message shows
        // all three values.
        Assert.All(pieces, piece => Assert.Equal((scale, scale, scale), (piece.localScale.x, piece.localScale.y, piece.localScale.z)));
    }//End AssertCity()

    [Fact]
    public void StartBuildsAHuge16By16GreenGroundCity()
    {
        RandomCityGenerator city = Program.StartCity();

        Assert.Equal((16, 16), (city.Rows, city.Collums));
        Assert.Equal(16, city.CityLayoutString.Split('\n', System.StringSplitOptions.RemoveEmptyEntries).Length);
        AssertCity(city, 256, "City", 1);
        // Indices 0, 3, 6, 9, 12 and 15 are street lines, six of sixteen, so 6 × 6 = 36
        // intersections and 10 × 10 = 100 blocks.
        Assert.Equal(100, Pieces(city).FindAll(piece => piece.gameObject.tag == "CityBlocksPrefabs").Count);
        Assert.Equal(36, Pieces(city).FindAll(piece => piece.gameObject.tag == "CityIntersectionsPrefabs").Count);
    }

    [Fact]
    public void GenerateRandomCityLaysOnePiecePerCellFromTheLayout()
    {
        RandomCityGenerator city = Program.StartCity();
        city.Rows = 4;
        city.Collums = 5;
        city.GenerateRandomCity();

        // Five lines of four characters, so each line holds one collum of Rows cells. Here 3 is an
        // intersection, 1 and 2 are streets and 0 is a block, which gives 4 + 10 + 6 = 20 pieces
        // below.
        Assert.Equal("3113\n2002\n2002\n3113\n2002\n", city.CityLayoutString);
        AssertCity(city, 20, "City", 1);
        Assert.Equal(4, Pieces(city).FindAll(piece => piece.gameObject.tag == "CityIntersectionsPrefabs").Count);
        Assert.Equal(10, Pieces(city).FindAll(piece => piece.gameObject.tag == "CityStreetsPrefabs").Count);
        Assert.Equal(6, Pieces(city).FindAll(piece => piece.gameObject.tag == "CityBlocksPrefabs").Count);
    }

    [Fact]
    public void SetupCityOptionsSetsTheOptionsWithoutRegenerating()
    {
        RandomCityGenerator city = Program.StartCity();
        string layout = city.CityLayoutString;

        // With false, the preset's 8 × 8 wins over the 5 and 7 that are passed in.
        city.SetupCityOptions(CityColorTypes.Red, CityEnvironmentTypes.OuterSpace, LayoutGridSizeTypes.Medium_8x8, false, 5, 7);
        Assert.Equal((CityColorTypes.Red, CityEnvironmentTypes.OuterSpace, LayoutGridSizeTypes.Medium_8x8), (city.CurrentCityColor, city.CurrentEnvironment, city.CurrentLayoutGridSize));
        Assert.Equal((8, 8), (city.Rows, city.Collums));

        city.SetupCityOptions(CityColorTypes.Red, CityEnvironmentTypes.OuterSpace, LayoutGridSizeTypes.Medium_8x8, true, 5, 7);
        Assert.Equal((5, 7), (city.Rows, city.Collums));
        // The layout is unchanged and 256 pieces are still there, so setting the options rebuilds
        // nothing.
        Assert.Equal(layout, city.CityLayoutString);
        AssertCity(city, 256, "City", 1);
    }

    [Fact]
    public void ChangeEnvironmentTogglesGroundAndSpace()
    {
        RandomCityGenerator city = Program.StartCity();

        city.ChangeEnvironment();
        Assert.Equal(CityEnvironmentTypes.OuterSpace, city.CurrentEnvironment);
        AssertCity(city, 256, "Space", 1);

        city.ChangeEnvironment();
        Assert.Equal(CityEnvironmentTypes.Ground, city.CurrentEnvironment);
        AssertCity(city, 256, "City", 1);
    }

    [Fact]
    public void CycleCityColorGoesThroughTheSevenColoursFromTheirArrays()
    {
        RandomCityGenerator city = Program.StartCity();
        // The city starts at Green, so the first cycle gives Blue and the seventh wraps back to
        // Green.
        CityColorTypes[] order = { CityColorTypes.Blue, CityColorTypes.Red, CityColorTypes.Dark, CityColorTypes.Yellow,
                                   CityColorTypes.White, CityColorTypes.Gray, CityColorTypes.Green };

        foreach(CityColorTypes color in order)
        {
            city.CycleCityColor();
            Assert.Equal(color, city.CurrentCityColor);
            // Green pieces come from the plain "City…" arrays, so the colour name is left out of
            // the prefix only for Green.
            AssertCity(city, 256, (color == CityColorTypes.Green ? "" : color.ToString()) + "City", 1);
        }
    }

    [Fact]
    public void CycleSquareDimensionsGoesThroughThePresets()
    {
        RandomCityGenerator city = Program.StartCity();

        // Small_4x4 follows the start's Huge_16x16, and four steps come back to Huge_16x16.
        foreach(int side in new[] { 4, 8, 12, 16 })
        {
            city.CycleSquareDimensions();
            Assert.Equal((side, side), (city.Rows, city.Collums));
            AssertCity(city, side * side, "City", 1);
        }
        Assert.Equal(LayoutGridSizeTypes.Huge_16x16, city.CurrentLayoutGridSize);
    }

    [Fact]
    public void ChangeSizeScalesEachPiece()
    {
        RandomCityGenerator city = Program.StartCity();

        // Starting at Small, the steps are Medium 1.5, Large 2 and then back to Small 1.
        foreach((SizeTypes size, float scale) in new[] { (SizeTypes.Medium, 1.5f), (SizeTypes.Large, 2f), (SizeTypes.Small, 1f) })
        {
            city.ChangeSize();
            Assert.Equal(size, city.CurrentSize);
            Assert.Equal(scale, city.CityScale.x);
            AssertCity(city, 256, "City", scale);
        }
    }

    [Fact]
    public void ChangeCityWidthStepsRowsByThreeAndWraps()
    {
        RandomCityGenerator city = Program.StartCity();

        // 16 + 3 = 19, and the next step is expected to wrap to 3, then go on to 6.
        foreach(int rows in new[] { 19, 3, 6 })
        {
            city.ChangeCityWidth();
            Assert.Equal((rows, 16), (city.Rows, city.Collums));
            AssertCity(city, rows * 16, "City", 1);
        }
    }

    [Fact]
    public void ChangeCityHeightStepsCollumsByThreeAndWraps()
    {
        RandomCityGenerator city = Program.StartCity();

        foreach(int collums in new[] { 19, 3, 6 })
        {
            city.ChangeCityHeight();
            Assert.Equal((16, collums), (city.Rows, city.Collums));
            AssertCity(city, 16 * collums, "City", 1);
        }
    }

    [Fact]
    public void LayoutHasStreetLinesAtEveryThirdIndex()
    {
        RandomCityGenerator city = Program.StartCity();
        city.Rows = 19;
        city.Collums = 19;
        city.GenerateRandomCity();

        // On a 19 × 19 grid the first and last lines are both street lines, since 0 and 18 are
        // multiples of 3.
        string[] lines = city.CityLayoutString.Split('\n');
        Assert.Equal("3113113113113113113", lines[0]);
        Assert.Equal("3113113113113113113", lines[18]);
        Assert.Equal("2002002002002002002", lines[1]);
        Assert.Equal("2002002002002002002", lines[17]);
    }

    [Fact]
    public void PiecesStandCentredOnTheRootAndTurnByKind()
    {
        RandomCityGenerator city = Program.StartCity();
        city.gameObject.transform.position = new Vector3(1, 0, 2);
        city.CurrentLayoutGridSize = LayoutGridSizeTypes.Large_12x12;
        // The step from Large_12x12 lands on Huge_16x16, and ChangeSize then gives Medium, so each
        // cell is 1.5 apart.
        city.CycleSquareDimensions();
        city.ChangeSize();

        for(int c = 0; c < 16; c++)
        {
            for(int r = 0; r < 16; r++)
            {
                // CityGOs holds pieces collum by collum, 16 to a collum.
                GameObject piece = city.CityGOs[c * 16 + r];
                Vector3 angles = piece.transform.rotation.eulerAngles;
                // Cells are centred on the root. For c = 0 the x value is 1 − (0 − 8) × 1.5 = 13,
                // and for r = 8 the z value is 2.
                Assert.Equal((1 - (c - 8) * 1.5f, 0f, 2 - (r - 8) * 1.5f), (piece.transform.position.x, piece.transform.position.y, piece.transform.position.z));
                // Horizontal streets turn 90° about y and vertical streets do not, while the other
                // pieces may only turn about y.
                if(piece.name.StartsWith("CityStreetHorz_"))
                {
                    Assert.Equal((0f, 90f, 0f), (angles.x, angles.y, angles.z));
                }
                else if(piece.name.StartsWith("CityStreetVert_"))
                {
                    Assert.Equal((0f, 0f, 0f), (angles.x, angles.y, angles.z));
                }
                else
                {
                    Assert.Equal(0f, angles.z);
                }
            }
        }
    }

    [Fact]
    public void SpaceBlocksAreSometimesRolledOnZ()
    {
        RandomCityGenerator city = Program.StartCity();
        city.ChangeEnvironment();

        List<GameObject> blocks = city.CityGOs.FindAll(piece => piece.name.StartsWith("CityBlock"));
        Assert.Equal(100, blocks.Count);
        // Both rolled and unrolled blocks are expected among the 100 blocks.
        Assert.Contains(blocks, block => block.transform.rotation.eulerAngles.z == 180f);
        Assert.Contains(blocks, block => block.transform.rotation.eulerAngles.z == 0f);
    }

    [Fact]
    public void RegenerationLeavesOnlyTheNewCity()
    {
        RandomCityGenerator city = Program.StartCity();
        List<GameObject> oldCity = new List<GameObject>(city.CityGOs);

        city.GenerateRandomCity();

        Assert.Equal(256, city.CityGOs.Count);
        Assert.Equal(256, city.gameObject.transform.childCount);
        Assert.All(Pieces(city), piece => Assert.DoesNotContain(piece.gameObject, oldCity));
        // Old pieces are taken out from under the root, and their parent is now null.
        Assert.All(oldCity, piece => Assert.Null(piece.transform.parent));
    }

    [Fact]
    public void GenerateRandomCityWorksBeforeStart()
    {
        RandomCityGenerator city = Program.LoadScene();

        city.GenerateRandomCity();

        // A city generated before Start is expected to be 13 × 13, which is 169 pieces.
        Assert.Equal((13, 13), (city.Rows, city.Collums));
        AssertCity(city, 169, "City", 1);
        Assert.Equal(169, city.CityGOs.Count);
    }

    [Fact]
    public void AnArrayOfOnePrefabGivesThatPrefab()
    {
        RandomCityGenerator city = Program.StartCity();
        // This keeps only the prefab named "CityBlocksPrefabs1".
        city.CityBlocksPrefabs = new GameObject[] { city.CityBlocksPrefabs[1] };

        city.GenerateRandomCity();

        List<GameObject> blocks = city.CityGOs.FindAll(piece => piece.tag == "CityBlocksPrefabs");
        Assert.Equal(100, blocks.Count);
        // Piece names carry the prefab's index in the array, which is 0 here, whatever the
        // prefab's own name is.
        Assert.All(blocks, block => Assert.StartsWith("CityBlock0_", block.name));
    }
}
