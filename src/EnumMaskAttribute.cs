/*
 * Property attribute that carries an enum type for the field it marks.
 */
using System;
using UnityEngine;

public class EnumMaskAttribute : PropertyAttribute
{
	public Type EnumType;
}
