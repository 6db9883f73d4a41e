/// <summary>
/// One grade of a hero (a part of its HeroConfig row): the equipment item IDs of each slot.
/// </summary>
internal class HeroGradeConfig
{
    public int[] equipIDs = new int[0];
}
