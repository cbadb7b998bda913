namespace MelveTix.My
{
}
