namespace ValroZa.Release
{
    // Missing from the first commit (written from clsRelease_Projetos): the solution a release
    // project belongs to (Hub = BriveVanHub, Atmos = BriveVan).
    public enum eRelease_Solution { Hub, Atmos }
}
