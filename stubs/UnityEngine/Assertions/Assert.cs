// Stand-in for UnityEngine.Assertions (headless): Assert (real checks that throw AssertionException, as Unity's default does).
using System;
using System.Collections.Generic;

namespace UnityEngine.Assertions
{
    public static partial class Assert
    {
        static void Fail(string detail, string message) => throw new AssertionException(detail, message);

        public static void IsTrue(bool condition) => IsTrue(condition, null);
        public static void IsTrue(bool condition, string message) { if (!condition) Fail("Value was False\nExpected: True", message); }
        public static void IsFalse(bool condition) => IsFalse(condition, null);
        public static void IsFalse(bool condition, string message) { if (condition) Fail("Value was True\nExpected: False", message); }

        public static void AreEqual<T>(T expected, T actual) => AreEqual(expected, actual, null);
        public static void AreEqual<T>(T expected, T actual, string message)
        {
            if (!Same(expected, actual)) Fail("Values are not equal.\nExpected: " + expected + " == " + actual, message);
        }

        public static void AreNotEqual<T>(T expected, T actual) => AreNotEqual(expected, actual, null);
        public static void AreNotEqual<T>(T expected, T actual, string message)
        {
            if (Same(expected, actual)) Fail("Values are equal.\nExpected: " + expected + " != " + actual, message);
        }

        public static void IsNull<T>(T value) where T : class => IsNull(value, null);
        public static void IsNull<T>(T value, string message) where T : class
        {
            if (!IsNullValue(value)) Fail("Value was not Null\nExpected: Value was Null", message);
        }

        public static void IsNotNull<T>(T value) where T : class => IsNotNull(value, null);
        public static void IsNotNull<T>(T value, string message) where T : class
        {
            if (IsNullValue(value)) Fail("Value was Null\nExpected: Value was not Null", message);
        }

        static bool IsNullValue(object value) => value is Object o ? o == null : value == null;

        static bool Same<T>(T a, T b) => a is Object oa && b is Object ob ? oa == ob : EqualityComparer<T>.Default.Equals(a, b);
    }

    public partial class AssertionException : Exception
    {
        readonly string userMessage;

        public AssertionException(string message, string userMessage) : base(message) { this.userMessage = userMessage; }

        public override string Message => userMessage != null ? userMessage + "\n" + base.Message : base.Message;
    }
}
