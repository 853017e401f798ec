//Colour schemes a city can be built in, in the order CycleCityColor goes
public enum CityColorTypes
{
    Green,
    Blue,
    Red,
    Dark,
    Yellow,
    White,
    Gray
}
