/*
 * Declares a block reader with a synchronous ReadBlock and a task-based ReadBlock overload that
 * takes a count.
 */
using System.Threading.Tasks;

internal interface IDataSource2
{
	byte[] ReadBlock();

	Task<ValueObject> ReadBlock(int count);
}
