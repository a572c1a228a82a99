/*
 * A value handed to a text format as itself: it prints as the value in invariant form, so
 * {0:pt(kf,0.01)} reads it like the bare number.
 */
using System;
using System.Globalization;

namespace ZalmeNo.Console
{
    public class q<T>
    {
        public q(T value) => Value = value;

        public T Value { get; }

        public override string ToString() => Convert.ToString(Value, CultureInfo.InvariantCulture);
    }
}
