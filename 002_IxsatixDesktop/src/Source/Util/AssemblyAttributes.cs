using System;

/// <summary>
/// Marks classes and structs for internal use.
/// </summary>
[AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct, AllowMultiple = false)]
sealed class InternalUseAttribute : Attribute
{
	public InternalUseAttribute() {
	}
}
