//Where a city is built: on the ground or floating in space
public enum CityEnvironmentTypes
{
    Ground,
    OuterSpace
}
