/*
 * Holds a list of Target subsystems, which is null in a default instance.
 */
using System.Collections.Generic;

[InternalUse]
internal struct SubsystemList
{
	[Order(0)]
	public List<Target> Subsystems;
}
