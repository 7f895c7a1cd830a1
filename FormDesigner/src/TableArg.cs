/*
 * Declares a callback type that passes on a row count and a column count.
 */
namespace FormDesigner
{
    public delegate void TableArg(int rowcount, int columncount);
}
