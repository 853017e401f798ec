using UnityEngine;                      //uses unity        
using System.Collections;               //allows collections
using System.Collections.Generic;

//This class is used to create a random city of city blocks
public class RandomCityGenerator : MonoBehaviour
{
    private Transform cityTransform;	//Transform for the city city block root

    //Prefab game objects that fall on the ground
    public GameObject[] CityBlocksPrefabs;              //City Blocks
    public GameObject[] CityStreetsPrefabs;             //City Streets
    public GameObject[] CityIntersectionsPrefabs;       //City Intersections
    public GameObject[] BlueCityBlocksPrefabs;          //City Blocks From Blue Color
    public GameObject[] BlueCityStreetsPrefabs;         //City Streets From Blue Color
    public GameObject[] BlueCityIntersectionsPrefabs;   //City Intersections From Blue Color
    public GameObject[] RedCityBlocksPrefabs;         //City Blocks From Red Color
    public GameObject[] RedCityStreetsPrefabs;        //City Streets From Red Color
    public GameObject[] RedCityIntersectionsPrefabs;  //City Intersections From Red Color
    public GameObject[] DarkCityBlocksPrefabs;          //City Blocks From Dark Color
    public GameObject[] DarkCityStreetsPrefabs;         //City Streets From Dark Color
    public GameObject[] DarkCityIntersectionsPrefabs;           //City Intersections From Dark Color
    public GameObject[] YellowCityBlocksPrefabs;                //City Blocks From Yellow Color
    public GameObject[] YellowCityStreetsPrefabs;               //City Streets From Yellow Color
    public GameObject[] YellowCityIntersectionsPrefabs;         //City Intersections From Yellow Color
    public GameObject[] WhiteCityBlocksPrefabs;                 //City Blocks From White Color
    public GameObject[] WhiteCityStreetsPrefabs;                //City Streets From White Color
    public GameObject[] WhiteCityIntersectionsPrefabs;          //City Intersections From White Color
    public GameObject[] GrayCityBlocksPrefabs;                  //City Blocks From Gray Color
    public GameObject[] GrayCityStreetsPrefabs;                 //City Streets From Gray Color
    public GameObject[] GrayCityIntersectionsPrefabs;           //City Intersections From Gray Color

    //Prefab game objects that are floating in space
    public GameObject[] SpaceBlocksPrefabs;                 //City Space Blocks
    public GameObject[] SpaceStreetsPrefabs;                //City Space Streets
    public GameObject[] SpaceIntersectionsPrefabs;          //City Space Intersections
    public GameObject[] BlueSpaceBlocksPrefabs;             //City Space Blocks From Blue Blocks
    public GameObject[] BlueSpaceStreetsPrefabs;            //City Space Streets From Blue Blocks
    public GameObject[] BlueSpaceIntersectionsPrefabs;      //City Space Intersections From Blue Blocks
    public GameObject[] RedSpaceBlocksPrefabs;           //City Space Blocks From Red Blocks
    public GameObject[] RedSpaceStreetsPrefabs;          //City Space Streets From Red Blocks
    public GameObject[] RedSpaceIntersectionsPrefabs;    //City Space Intersections From Red Blocks
    public GameObject[] DarkSpaceBlocksPrefabs;             //City Space Blocks From Dark Blocks
    public GameObject[] DarkSpaceStreetsPrefabs;            //City Space Streets From Dark Blocks
    public GameObject[] DarkSpaceIntersectionsPrefabs;              //City Space Intersections From Dark Blocks
    public GameObject[] YellowSpaceBlocksPrefabs;                   //City Space Blocks From Yellow Blocks
    public GameObject[] YellowSpaceStreetsPrefabs;                  //City Space Streets From Yellow Blocks
    public GameObject[] YellowSpaceIntersectionsPrefabs;            //City Space Intersections From Yellow Blocks
    public GameObject[] WhiteSpaceBlocksPrefabs;                    //City Space Blocks From White Blocks
    public GameObject[] WhiteSpaceStreetsPrefabs;                   //City Space Streets From White Blocks
    public GameObject[] WhiteSpaceIntersectionsPrefabs;             //City Space Intersections From White Blocks
    public GameObject[] GraySpaceBlocksPrefabs;                     //City Space Blocks From Gray Blocks
    public GameObject[] GraySpaceStreetsPrefabs;                    //City Space Streets From Gray Blocks
    public GameObject[] GraySpaceIntersectionsPrefabs;              //City Space Intersections From Gray Blocks

    //City Layout Grid Settings
    public int Rows = 13;                                   //Rows for the layout 
    public int Collums = 13;                                //Collums for the layout
    /// <summary>
    /// Each list entry is one column, holding an array of Rows cell codes.
    /// </summary>
    private List<int[]> CityLayoutGrid;                     //A grid w/ rows and collums with layout placement values
    public LayoutGridSizeTypes CurrentLayoutGridSize = LayoutGridSizeTypes.Huge_16x16;  //Current selected layout grid size
    public Vector2 SmallSquareDimensions = new Vector2(4, 4);                           //Small square layout size
    public Vector2 MediumSquareDimensions = new Vector2(8, 8);                          //Medium square layout size 
    public Vector2 LargeSquareDimensions = new Vector2(12, 12);                         //Large square layout size
    public Vector2 HugeSquareDimensions = new Vector2(16, 16);                          //Huge square layout size

    //Scale Settings
    public CityEnvironmentTypes CurrentEnvironment;         //Environment the new city will be created in
    public CityColorTypes CurrentCityColor;                 //Color scheme the city blocks will use
    public SizeTypes CurrentSize;                           //Size the city blocks will be
    public Vector3 CityScale = new Vector3(1, 1, 1);        //Scale of the city block
    public Vector3 SmallScale = new Vector3(1, 1, 1);       //Scale of the city block
    public Vector3 MediumScale = new Vector3(1.5f, 1.5f, 1.5f);     //Scale of the city block
    public Vector3 LargeScale = new Vector3(2f, 2f, 2f);           //Scale of the city block

    //Helper variables to count pieces and game objects
    public List<GameObject> CityGOs;                        //A list of the generated selections
    private int numberOfIntersectionsGenerated = 0;         //The number of intersection blocks generated
    private int numberOfHorzStreetsGenerated = 0;           //The number of horizontal street blocks generated
    private int numberOfVertStreetsGenerated = 0;           //The number of vertical street blocks generated
    private int numberOfCityBlocksGenerated = 0;            //The number of city blocks generated

    //City Layout Grid Defines
    private int cityStreetsVert = 1;
    private int cityStreetsHorz = 2;
    private int cityIntersection = 3;
    public string CityLayoutString = string.Empty;

    public RandomCityGenerator()
    {

    }

    public void SetupCityOptions( CityColorTypes cityColor, CityEnvironmentTypes cityEnviron,
                                  LayoutGridSizeTypes cityLayoutSize, bool useCustomSettings,
                                  int rowsIn, int collumsIn)
    {
        CurrentCityColor = cityColor;
        CurrentEnvironment = cityEnviron;
        CurrentLayoutGridSize = cityLayoutSize;

        // Preset dimensions are applied first so that custom rows and columns, when requested,
        // override them. This method does not regenerate the city.
        UpdateGridSize();

        if(useCustomSettings == true)
        {
            Rows = rowsIn;
            Collums = collumsIn;
        }
    }

	public void ChangeEnvironment()
	{
		// This toggles between ground and space. Any other value is left as it is, though the city
		// is still rebuilt.
		if(CurrentEnvironment == CityEnvironmentTypes.Ground)
		{
			CurrentEnvironment = CityEnvironmentTypes.OuterSpace;
		}
		else if(CurrentEnvironment == CityEnvironmentTypes.OuterSpace)
		{
			CurrentEnvironment = CityEnvironmentTypes.Ground;
		}

		GenerateRandomCity();
	}

	public void CycleCityColor()
	{
		// The colours cycle Green, Blue, Red, Dark, Yellow, White, Gray, then back to Green. A
		// value not in this chain is left unchanged but still regenerates.
		if(CurrentCityColor == CityColorTypes.Green)
		{
			CurrentCityColor = CityColorTypes.Blue;
		}
		else if(CurrentCityColor == CityColorTypes.Blue)
		{
			CurrentCityColor = CityColorTypes.Red;
		}
		else if(CurrentCityColor == CityColorTypes.Red)
		{
			CurrentCityColor = CityColorTypes.Dark;
		}
		else if(CurrentCityColor == CityColorTypes.Dark)
		{
			CurrentCityColor = CityColorTypes.Yellow;
		}
		else if(CurrentCityColor == CityColorTypes.Yellow)
		{
			CurrentCityColor = CityColorTypes.White;
		}
		else if(CurrentCityColor == CityColorTypes.White)
		{
			CurrentCityColor = CityColorTypes.Gray;
		}
		else if(CurrentCityColor == CityColorTypes.Gray)
		{
			CurrentCityColor = CityColorTypes.Green;
		}

		GenerateRandomCity();
	}

    public void CycleSquareDimensions()
    {
        // Sizes cycle Small, Medium, Large, Huge, then wrap back to Small. The grid is then
        // reloaded from the matching dimensions.
        if(CurrentLayoutGridSize == LayoutGridSizeTypes.Small_4x4)
        {
            CurrentLayoutGridSize = LayoutGridSizeTypes.Medium_8x8;
        }
        else if(CurrentLayoutGridSize == LayoutGridSizeTypes.Medium_8x8)
        {
            CurrentLayoutGridSize = LayoutGridSizeTypes.Large_12x12;
        }
        else if(CurrentLayoutGridSize == LayoutGridSizeTypes.Large_12x12)
        {
            CurrentLayoutGridSize = LayoutGridSizeTypes.Huge_16x16;
        }
        else if(CurrentLayoutGridSize == LayoutGridSizeTypes.Huge_16x16)
        {
            CurrentLayoutGridSize = LayoutGridSizeTypes.Small_4x4;
        }

        UpdateGridSize();

        GenerateRandomCity();
    }

    private void UpdateGridSize()
    {
        if(CurrentLayoutGridSize == LayoutGridSizeTypes.Small_4x4)
        {
            // Vector2 fields are truncated to int, so a fractional Inspector value is cut toward
            // zero.
            Rows = (int)SmallSquareDimensions.x;
            Collums = (int)SmallSquareDimensions.y;
        }
        else if(CurrentLayoutGridSize == LayoutGridSizeTypes.Medium_8x8)
        {
            Rows = (int)MediumSquareDimensions.x;
            Collums = (int)MediumSquareDimensions.y;
        }
        else if(CurrentLayoutGridSize == LayoutGridSizeTypes.Large_12x12)
        {
            Rows = (int)LargeSquareDimensions.x;
            Collums = (int)LargeSquareDimensions.y;
        }
        else if(CurrentLayoutGridSize == LayoutGridSizeTypes.Huge_16x16)
        {
            Rows = (int)HugeSquareDimensions.x;
            Collums = (int)HugeSquareDimensions.y;
        }
    }

    public void ChangeSize()
    {
        // The block size cycles Small, Medium, Large. The scale is refreshed before regenerating,
        // so new pieces pick it up.
        if(CurrentSize == SizeTypes.Small)
        {
            CurrentSize = SizeTypes.Medium;
        }
        else if(CurrentSize == SizeTypes.Medium)
        {
            CurrentSize = SizeTypes.Large;
        }
        else if(CurrentSize == SizeTypes.Large)
        {
            CurrentSize = SizeTypes.Small;
        }

        UpdateCityScale();
        GenerateRandomCity();
    }

    private void UpdateCityScale()
    {
        // A size outside these cases leaves CityScale as it was.
        switch(CurrentSize)
        {
            case SizeTypes.Small:
                {
                    CityScale = SmallScale;
                    break;
                }
            case SizeTypes.Medium:
                {
                    CityScale = MediumScale;
                    break;
                }
            case SizeTypes.Large:
                {
                    CityScale = LargeScale;
                    break;
                }
        }
    }

    //This function is called when the script is made active
	void Start () 
    {
        cityTransform = this.gameObject.transform;

        // Scale and grid size must be set before the first generation, because every placement
        // reads CityScale, Rows and Collums.
        UpdateCityScale();
        UpdateGridSize();

        GenerateRandomCity();
	}//End Start()

    //This function removes any old generated cities
    void RemoveOldCity()
    {
        // Destroy removes objects at the end of the frame, so old pieces stay in the scene until
        // then. The list is cleared now so it holds only the new city.
        if(CityGOs != null)
        {
            for(int i = 0; i < CityGOs.Count; i++)
            {
                Destroy(CityGOs[i]);
            }
            CityGOs.Clear();
        }
        else
        {
            CityGOs = new List<GameObject>();
        }
    }//End RemoveOldCity()

    //This function generates the random city
    public void GenerateRandomCity()
    {
        // Public calls can arrive before Start has cached the root, so the root is fetched here if
        // needed.
        if(cityTransform == null)
        {
            cityTransform = this.gameObject.transform;
        }

        // Old pieces must be cleared before the counters reset. This also creates CityGOs on the
        // first run, which the Generate methods add to.
        RemoveOldCity();

        CityLayoutString = string.Empty;   //Empty the CityLayout

        //Reset Variables
        numberOfCityBlocksGenerated = 0;
        numberOfHorzStreetsGenerated = 0;
        numberOfIntersectionsGenerated = 0;
        numberOfVertStreetsGenerated = 0;

        //Create the city layout
        CityLayoutGrid = new List<int[]>();            //Create a new rows list

        //Fill collums with rows
        for(int c = 0; c < Collums; c++)  //Go through each collums          
        {
            // New int arrays start at 0, and 0 means a city block. Only street and intersection
            // cells are overwritten below.
            int[] newRow = new int[Rows]; //Create an array the length of the rows
            CityLayoutGrid.Add(newRow);   //Add the row to the collums list
        }

        //Fill in the layout and record it in the layout string
        for(int c = 0; c < CityLayoutGrid.Count; c++)    //Go through each Collums
        {
            // The iterator clause appends the cell after the body runs, and "continue" still runs
            // it, so the string always records the value just assigned. Cells left at 0 appear as
            // "0". For example, column 0 of a 16-row grid records "3113113113113113".
            for(int r = 0; r < CityLayoutGrid[c].Length; CityLayoutString = CityLayoutString + CityLayoutGrid[c][r].ToString(), r++)  //Go through each Row
            {
                //Check to see if this element is in a collum that is a street, if so add the streets vert
                if( c % 3 == 0 )
                {
                    // A cell on a street column becomes an intersection when its row index is also
                    // a street line. Otherwise it is a vertical street.
                    if(r % 3 == 0 )
                    {
                        CityLayoutGrid[c][r] = cityIntersection;
                        continue;
                    }
                    else
                    {
                        CityLayoutGrid[c][r] = cityStreetsVert;
                        continue;
                    }
                }

                //Check to see if this element is in a row that is a street, if so add the streets horz
                if( r % 3 == 0 )
                { 
                    // This branch is reached only when c is not a street line, so this inner
                    // intersection test never succeeds. Every cell reaching here becomes a
                    // horizontal street.
                    if(c % 3 == 0 )
                    {
                        CityLayoutGrid[c][r] = cityIntersection;
                        continue;
                    }
                    else
                    {
                        CityLayoutGrid[c][r] = cityStreetsHorz;
                        continue;
                    }
                }
            }

            // Each outer list entry ends its own line, so the string prints one grid column per
            // line.
            CityLayoutString = CityLayoutString + "\n";
        }

        //Go through the layout and add a city block for any empty spots
        for(int c = 0; c < CityLayoutGrid.Count; c++)    //Go through each collums
        {
            for(int r = 0; r < CityLayoutGrid[c].Length; r++)  //Go through each rows
            {
                //Find out what environment we are doing
                if(CurrentEnvironment == CityEnvironmentTypes.Ground)
                {

                    //Find out what this grid is and generate the appropriate piece
                    if(CityLayoutGrid[c][r] == cityIntersection)
                    {

                        // Green uses the prefab arrays without a colour prefix. A colour matching
                        // none of these branches places nothing at this cell.
                        if(CurrentCityColor == CityColorTypes.Green)
                        {
                            GenerateCityIntersection(CityIntersectionsPrefabs, c, r);
                        }
                        else if(CurrentCityColor == CityColorTypes.Blue)
                        {
                            GenerateCityIntersection(BlueCityIntersectionsPrefabs, c, r);
                        }
						else if(CurrentCityColor == CityColorTypes.Red)
						{
							GenerateCityIntersection(RedCityIntersectionsPrefabs, c, r);
						}
                        else if(CurrentCityColor == CityColorTypes.Dark)
                        {
                            GenerateCityIntersection(DarkCityIntersectionsPrefabs, c, r);
                        }
                        else if(CurrentCityColor == CityColorTypes.Yellow)
						{
							GenerateCityIntersection(YellowCityIntersectionsPrefabs, c, r);
						}
						else if(CurrentCityColor == CityColorTypes.White)
						{
							GenerateCityIntersection(WhiteCityIntersectionsPrefabs, c, r);
						}
						else if(CurrentCityColor == CityColorTypes.Gray)
						{
							GenerateCityIntersection(GrayCityIntersectionsPrefabs, c, r);
						}
                    }
                    else if(CityLayoutGrid[c][r] == cityStreetsHorz)
                    {
                        if(CurrentCityColor == CityColorTypes.Green)
                        {
                            GenerateCityStreetHorz(CityStreetsPrefabs, c, r);
                        }
                        else if(CurrentCityColor == CityColorTypes.Blue)
                        {
                            GenerateCityStreetHorz(BlueCityStreetsPrefabs, c, r);
                        }
						else if(CurrentCityColor == CityColorTypes.Red)
						{
							GenerateCityStreetHorz(RedCityStreetsPrefabs, c, r);
						}
                        else if(CurrentCityColor == CityColorTypes.Dark)
                        {
                            GenerateCityStreetHorz(DarkCityStreetsPrefabs, c, r);
                        }
                        else if(CurrentCityColor == CityColorTypes.Yellow)
						{
							GenerateCityStreetHorz(YellowCityStreetsPrefabs, c, r);
						}
						else if(CurrentCityColor == CityColorTypes.White)
						{
							GenerateCityStreetHorz(WhiteCityStreetsPrefabs, c, r);
						}
						else if(CurrentCityColor == CityColorTypes.Gray)
						{
							GenerateCityStreetHorz(GrayCityStreetsPrefabs, c, r);
						}
                    }
                    else if(CityLayoutGrid[c][r] == cityStreetsVert)
                    {
                        if(CurrentCityColor == CityColorTypes.Green)
                        {
                            // Vertical streets draw from the same street arrays as horizontal
                            // ones. Only the rotation differs.
                            GenerateCityStreetVert(CityStreetsPrefabs, c, r);
                        }
                        else if(CurrentCityColor == CityColorTypes.Blue)
                        {
                            GenerateCityStreetVert(BlueCityStreetsPrefabs, c, r);
                        }
						else if(CurrentCityColor == CityColorTypes.Red)
						{
							GenerateCityStreetVert(RedCityStreetsPrefabs, c, r);
						}
                        else if(CurrentCityColor == CityColorTypes.Dark)
                        {
                            GenerateCityStreetVert(DarkCityStreetsPrefabs, c, r);
                        }
                        else if(CurrentCityColor == CityColorTypes.Yellow)
						{
							GenerateCityStreetVert(YellowCityStreetsPrefabs, c, r);
						}
						else if(CurrentCityColor == CityColorTypes.White)
						{
							GenerateCityStreetVert(WhiteCityStreetsPrefabs, c, r);
						}
						else if(CurrentCityColor == CityColorTypes.Gray)
						{
							GenerateCityStreetVert(GrayCityStreetsPrefabs, c, r);
						}
                    }
                    else if (CityLayoutGrid[c][r] == 0)
                    {
                        if (CurrentCityColor == CityColorTypes.Green)
                        {
                            GenerateRandomCityBlock(CityBlocksPrefabs, c, r);
                        }
                        else if (CurrentCityColor == CityColorTypes.Blue)
                        {
                            GenerateRandomCityBlock(BlueCityBlocksPrefabs, c, r);
                        }
						else if(CurrentCityColor == CityColorTypes.Red)
						{
							GenerateRandomCityBlock(RedCityBlocksPrefabs, c, r);
						}
                        else if(CurrentCityColor == CityColorTypes.Dark)
                        {
                            GenerateRandomCityBlock(DarkCityBlocksPrefabs, c, r);
                        }
                        else if(CurrentCityColor == CityColorTypes.Yellow)
						{
							GenerateRandomCityBlock(YellowCityBlocksPrefabs, c, r);
						}
						else if(CurrentCityColor == CityColorTypes.White)
						{
							GenerateRandomCityBlock(WhiteCityBlocksPrefabs, c, r);
						}
						else if(CurrentCityColor == CityColorTypes.Gray)
						{
							GenerateRandomCityBlock(GrayCityBlocksPrefabs, c, r);
						}
                    }

                }
                else if(CurrentEnvironment == CityEnvironmentTypes.OuterSpace)
                {

                    //Find out what this grid is and generate the appropriate piece
                    if(CityLayoutGrid[c][r] == cityIntersection)
                    {
                        // Green uses the space arrays without a colour prefix.
                        if(CurrentCityColor == CityColorTypes.Green)
                        {
                            GenerateCityIntersection(SpaceIntersectionsPrefabs, c, r);
                        }
                        else if(CurrentCityColor == CityColorTypes.Blue)
                        {
                            GenerateCityIntersection(BlueSpaceIntersectionsPrefabs, c, r);
                        }
						else if (CurrentCityColor == CityColorTypes.Red)
						{
							GenerateCityIntersection(RedSpaceIntersectionsPrefabs, c, r);
						}
                        else if (CurrentCityColor == CityColorTypes.Dark)
                        {
                            GenerateCityIntersection(DarkSpaceIntersectionsPrefabs, c, r);
                        }
                        else if (CurrentCityColor == CityColorTypes.Yellow)
						{
							GenerateCityIntersection(YellowSpaceIntersectionsPrefabs, c, r);
						}
						else if (CurrentCityColor == CityColorTypes.White)
						{
							GenerateCityIntersection(WhiteSpaceIntersectionsPrefabs, c, r);
						}
						else if (CurrentCityColor == CityColorTypes.Gray)
						{
							GenerateCityIntersection(GraySpaceIntersectionsPrefabs, c, r);
						}
                    }
                    else if(CityLayoutGrid[c][r] == cityStreetsHorz)
                    {
                        if(CurrentCityColor == CityColorTypes.Green)
                        {
                            GenerateCityStreetHorz(SpaceStreetsPrefabs, c, r);
                        }
                        else if(CurrentCityColor == CityColorTypes.Blue)
                        {
                            GenerateCityStreetHorz(BlueSpaceStreetsPrefabs, c, r);
                        }
						else if (CurrentCityColor == CityColorTypes.Red)
						{
							GenerateCityStreetHorz(RedSpaceStreetsPrefabs, c, r);
						}
                        else if (CurrentCityColor == CityColorTypes.Dark)
                        {
                            GenerateCityStreetHorz(DarkSpaceStreetsPrefabs, c, r);
                        }
                        else if (CurrentCityColor == CityColorTypes.Yellow)
						{
							GenerateCityStreetHorz(YellowSpaceStreetsPrefabs, c, r);
						}
						else if (CurrentCityColor == CityColorTypes.White)
						{
							GenerateCityStreetHorz(WhiteSpaceStreetsPrefabs, c, r);
						}
						else if (CurrentCityColor == CityColorTypes.Gray)
						{
							GenerateCityStreetHorz(GraySpaceStreetsPrefabs, c, r);
						}
                    }
                    else if(CityLayoutGrid[c][r] == cityStreetsVert)
                    {
                        if(CurrentCityColor == CityColorTypes.Green)
                        {
                            GenerateCityStreetVert(SpaceStreetsPrefabs, c, r);
                        }
                        else if(CurrentCityColor == CityColorTypes.Blue)
                        {
                            GenerateCityStreetVert(BlueSpaceStreetsPrefabs, c, r);
                        }
						else if(CurrentCityColor == CityColorTypes.Red)
						{
							GenerateCityStreetVert(RedSpaceStreetsPrefabs, c, r);
						}
                        else if(CurrentCityColor == CityColorTypes.Dark)
                        {
                            GenerateCityStreetVert(DarkSpaceStreetsPrefabs, c, r);
                        }
                        else if(CurrentCityColor == CityColorTypes.Yellow)
						{
							GenerateCityStreetVert(YellowSpaceStreetsPrefabs, c, r);
						}
						else if(CurrentCityColor == CityColorTypes.White)
						{
							GenerateCityStreetVert(WhiteSpaceStreetsPrefabs, c, r);
						}
						else if(CurrentCityColor == CityColorTypes.Gray)
						{
							GenerateCityStreetVert(GraySpaceStreetsPrefabs, c, r);
						}
                    }
                    else if (CityLayoutGrid[c][r] == 0)
                    {
                        if (CurrentCityColor == CityColorTypes.Green)
                        {
                            GenerateRandomCityBlock(SpaceBlocksPrefabs, c, r);
                        }
                        else if (CurrentCityColor == CityColorTypes.Blue)
                        {
                            GenerateRandomCityBlock(BlueSpaceBlocksPrefabs, c, r);
                        }
						else if (CurrentCityColor == CityColorTypes.Red)
						{
							GenerateRandomCityBlock(RedSpaceBlocksPrefabs, c, r);
						}
                        else if (CurrentCityColor == CityColorTypes.Dark)
                        {
                            GenerateRandomCityBlock(DarkSpaceBlocksPrefabs, c, r);
                        }
                        else if (CurrentCityColor == CityColorTypes.Yellow)
						{
							GenerateRandomCityBlock(YellowSpaceBlocksPrefabs, c, r);
						}
						else if (CurrentCityColor == CityColorTypes.White)
						{
							GenerateRandomCityBlock(WhiteSpaceBlocksPrefabs, c, r);
						}
						else if (CurrentCityColor == CityColorTypes.Gray)
						{
							GenerateRandomCityBlock(GraySpaceBlocksPrefabs, c, r);
						}
                    }
                }
            }
        }
    }//End GenerateRandomCity()


    //This function generates the intersection for the random city 
    private void GenerateCityIntersection(GameObject[] goPrefabList, int collumNum, int rowNum)
    {
        //Adjust the rows and collums by half to get the true row and collums
        rowNum = rowNum - (Rows / 2);
        collumNum = collumNum - (Collums / 2);

        numberOfIntersectionsGenerated++;

		//Get where this object will be created
		Vector3 newCreatePos;
		// Positions are subtracted from the root, so higher indices land at lower X and Z. Both
		// axes are spaced by CityScale.x, which keeps spacing in step with piece size. Y is always
		// 0.
		newCreatePos = new Vector3(cityTransform.position.x - (collumNum * CityScale.x), 0, cityTransform.position.z - (rowNum * CityScale.x));

		//Create a random int
		int actualGO = Random.Range(0, goPrefabList.Length - 1);

        if(actualGO == goPrefabList.Length - 2 && Random.Range(0,100) < 50)
        {
            actualGO++;            
        }

		// This keeps the index inside the array when the bump above reaches Length. With one
		// prefab, Range(0,0) returns 0 and no bump happens.
		if(actualGO >= goPrefabList.Length)
		{
			actualGO--;
		}

		//Generate a city block
        GameObject newCityBlock = Instantiate(goPrefabList[actualGO], newCreatePos, Quaternion.identity);

		//Set the new city blocks transfrom to the root transform
		newCityBlock.transform.parent = cityTransform;

        //Name the new city block
        newCityBlock.name = "CityIntersection_" + numberOfIntersectionsGenerated.ToString() + "_" + rowNum.ToString() + "R " + collumNum.ToString() + "C ";

		//Update the block size
		newCityBlock.transform.localScale = CityScale;

        //Add new city block to container
        CityGOs.Add(newCityBlock);

    }//End GenerateCityIntersection()

    private void GenerateCityStreetHorz(GameObject[] goPrefabList, int collumNum, int rowNum)
    {
        //Adjust the rows and collums by half to get the true row and collums
        rowNum = rowNum - (Rows / 2);
        collumNum = collumNum - (Collums / 2);

        numberOfHorzStreetsGenerated++;

        //The rotation of the city block
        Vector3 newRot = new Vector3(0, 90, 0);

        //Convert the newRot to a quaternion
        Quaternion newCreateRot = Quaternion.Euler(newRot);

		//Get where this object will be created
		Vector3 newCreatePos;
		newCreatePos = new Vector3(cityTransform.position.x - (collumNum * CityScale.x), 0, cityTransform.position.z - (rowNum * CityScale.x));

		//Create a random int
		int actualGO = Random.Range(0, goPrefabList.Length - 1);

		if(actualGO == goPrefabList.Length - 2 && Random.Range(0, 100) < 50)
		{
			actualGO++;
		}

		if(actualGO >= goPrefabList.Length) 
		{
			actualGO--;
		}

		//Generate a city block
		GameObject newCityBlock = Instantiate(goPrefabList[actualGO], newCreatePos, newCreateRot);

		//Set the new city blocks transfrom to the root transform
		newCityBlock.transform.parent = cityTransform;

        //Name the new city block
        newCityBlock.name = "CityStreetHorz_" + numberOfHorzStreetsGenerated.ToString() + "_" + rowNum.ToString() + "R " + collumNum.ToString() + "C ";

		//Update the block size
		newCityBlock.transform.localScale = CityScale;

        //Add new city block to container
        CityGOs.Add(newCityBlock);

    }//End GenerateCityStreetHorz()

    private void GenerateCityStreetVert(GameObject[] goPrefabList, int collumNum, int rowNum)
    {
        //Adjust the rows and collums by half to get the true row and collums
        rowNum = rowNum - (Rows / 2);
        collumNum = collumNum - (Collums / 2);

        numberOfVertStreetsGenerated++;

        //The rotation of the city block
        Vector3 newRot = new Vector3(0, 0, 0);

        //Convert the newRot to a quaternion
        Quaternion newCreateRot = Quaternion.Euler(newRot);

		//Get where this object will be created
		Vector3 newCreatePos;
		newCreatePos = new Vector3(cityTransform.position.x - (collumNum * CityScale.x), 0, cityTransform.position.z - (rowNum * CityScale.x));

		//Create a random int
		int actualGO = Random.Range(0, goPrefabList.Length - 1);

		if(actualGO == goPrefabList.Length - 2 && Random.Range(0, 100) < 50)
		{
			actualGO++;
		}

		if(actualGO >= goPrefabList.Length)
		{
			actualGO--;
		}

		//Generate a city block
		GameObject newCityBlock = Instantiate(goPrefabList[actualGO], newCreatePos, newCreateRot);

		//Set the new city blocks transfrom to the root transform
		newCityBlock.transform.parent = cityTransform;

        //Name the new city block
        newCityBlock.name = "CityStreetVert_" + numberOfVertStreetsGenerated.ToString() + "_" + rowNum.ToString() + "R " + collumNum.ToString() + "C ";

		//Update the block size
		newCityBlock.transform.localScale = CityScale;

        //Add new city block to container
        CityGOs.Add(newCityBlock);

    }//End GenerateCityStreetVert()

    //This function generates a random city block from the given prefabs
    private void GenerateRandomCityBlock(GameObject[] goPrefabList, int collumNum, int rowNum)
    {
		//Adjust the rows and collums by half to get the true row and collums
		rowNum = rowNum - (Rows / 2);
		collumNum = collumNum - (Collums / 2);

        numberOfCityBlocksGenerated++;

        //Randomize the rotation of the city block
        int actualRot = Random.Range(1, 5);
        float newRotValue = 0;
        float newFlipValue = 0;                         //Variable for if we want the platform flipped

        if(actualRot == 1)
        {
            newRotValue = -90;
        }
        else if(actualRot == 2)
        {
            newRotValue = 0;
        }
        else if(actualRot == 3)
        {
            newRotValue = 90;
        }
        else if(actualRot == 4)
        {
            newRotValue = 180;
        }


        //If we are in ourerspace randomly flip the platform
        if(CurrentEnvironment == CityEnvironmentTypes.OuterSpace)
        {
            // In space, about a quarter of blocks get a 180 degree roll on Z, turning them upside
            // down. Ground blocks are never flipped.
            if(Random.Range(0, 100) < 25)
            {
                newFlipValue = 180f;   
            }
        }

        //The rotation of the city block
        Vector3 newRot = new Vector3(0, newRotValue, newFlipValue);

        //Convert the newRot to a quaternion
        Quaternion newCreateRot = Quaternion.Euler(newRot);

		//Get where this object will be created
		Vector3 newCreatePos;
		newCreatePos = new Vector3(cityTransform.position.x - (collumNum * CityScale.x), 0, cityTransform.position.z - (rowNum * CityScale.x));

		//Create a random int
		int actualGO = Random.Range(0, goPrefabList.Length - 1);

		if(actualGO == goPrefabList.Length - 2 && Random.Range(0, 100) < 50)
		{
			actualGO++;
		}

		if(actualGO >= goPrefabList.Length)
		{
			actualGO--;
		}

		//Generate a city block
		GameObject newCityBlock = Instantiate(goPrefabList[actualGO], newCreatePos, newCreateRot);

		//Set the new city blocks transfrom to the root transform
		newCityBlock.transform.parent = cityTransform;

        //Name the new city block
        newCityBlock.name = "CityBlock" + actualGO.ToString() +  "_" + numberOfCityBlocksGenerated.ToString() + "_" + rowNum.ToString() + "R " + collumNum.ToString() + "C ";

		//Update the block size
		newCityBlock.transform.localScale = CityScale;

        //Add new city block to container
        CityGOs.Add(newCityBlock);

    }//End GenerateRandomCityBlock()

    //This function changes the city width
    public void ChangeCityWidth()
    {
        // Width steps by 3 and wraps back to 3. Starting from 3, it goes 6, 9, 12, 15, 18, 21,
        // then 3. From the default 13 it goes 16, 19, then 3.
        if(Rows < 19)
        {
            Rows = Rows + 3;
        }
        else
        {
            Rows = 3;
        }

        GenerateRandomCity();
    }//End ChangeCityWidth()

    //This function changes the city height
    public void ChangeCityHeight()
    {
        // Height steps by 3 and wraps the same way as width. Any value of 19 or more goes back to
        // 3.
        if(Collums < 19)
        {
            Collums = Collums + 3;
        }
        else
        {
            Collums = 3;
        }

        GenerateRandomCity();
    }//End ChangeCityHeight()	

}//End RandomCityGenerator()
