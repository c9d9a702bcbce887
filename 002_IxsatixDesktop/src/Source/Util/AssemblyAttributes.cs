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

/// <summary>
/// Gives the position of a field when an [InternalUse] type is serialised field by field.
/// </summary>
[AttributeUsage(AttributeTargets.Field, AllowMultiple = false)]
sealed class OrderAttribute : Attribute
{
	private readonly int order;

	public OrderAttribute(int order) {
		this.order = order;
	}

	public int GetOrder() {
		return order;
	}
}
