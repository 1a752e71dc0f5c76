/*
 * Describes a leaf by a numeric characteristic set and measures it with a DistanceCalculator
 * chosen from a DistanceCalculatorKind. Two descriptors are equal when their sets have the same
 * length and zero distance. compareToNone measures the set against a separate reference set.
 */
using System;
using OBLAVIK.GenericDiff.diff;
using OBLAVIK.GenericDiff.utility;

namespace OBLAVIK.GenericDiff.graph
{
    public class SetBasedLeafInfoDescriptor : InfoDescriptor
    {
        private double[] characteristicSet;
        private DistanceCalculator calculator;

        public SetBasedLeafInfoDescriptor(double[] characteristicSet, double[] noneSet, DistanceCalculatorKind kind)
            : this(characteristicSet, noneSet, DistanceCalculatorFactory.getCalculator(kind))
        {
        }
        /// <summary>
        /// The constructor always reassigns this field, so the empty-array initializer never
        /// survives construction.
        /// </summary>
        private double[] noneSet = new double[0];

        private SetBasedLeafInfoDescriptor(double[] characteristicSet, double[] noneSet, DistanceCalculator calculator)
        {
            this.characteristicSet = characteristicSet;
            this.noneSet = noneSet;
            this.calculator = calculator;
        }

        /// <summary>
        /// Hashing on length alone stays consistent with Equals, because equal descriptors must
        /// have equal lengths; descriptors of the same length all collide.
        /// </summary>
        public override int GetHashCode()
        {
            return characteristicSet.Length;
        }

        public override bool Equals(Object obj)
        {
            if (this == obj)
                return true;
            if (!(obj is SetBasedLeafInfoDescriptor))
                return false;

            SetBasedLeafInfoDescriptor descriptor = (SetBasedLeafInfoDescriptor)obj;

            if (characteristicSet.Length != descriptor.characteristicSet.Length)
                return false;

            // Requires an exact 0.0 result, so equality holds only if the calculator returns
            // exactly zero for matching sets.
            return calculator.calculateDistance(characteristicSet, descriptor.characteristicSet) == (0);
        }

        public double[] compareTo(InfoDescriptor descriptor)
        {
            if (!(descriptor is SetBasedLeafInfoDescriptor))
                throw new IncomparableException(this, descriptor);

            SetBasedLeafInfoDescriptor leafDescr = (SetBasedLeafInfoDescriptor)descriptor;
            // The single distance is wrapped in a one-element array.
            return new double[] { calculator.calculateDistance(characteristicSet, leafDescr.characteristicSet) };
        }

        public double[] compareToNone()
        {
            return new double[] { calculator.calculateDistance(characteristicSet, noneSet) };
        }

        /// <summary>
        /// Only the characteristic set is copied; the copy shares noneSet and the calculator with
        /// the original.
        /// </summary>
        public InfoDescriptor duplicate()
        {
            double[] characteristicSetCopy = new double[characteristicSet.Length];
            Array.Copy(characteristicSet, 0, characteristicSetCopy, 0, characteristicSet.Length);
            return new SetBasedLeafInfoDescriptor(characteristicSetCopy, noneSet, calculator);
        }

        public override String ToString()
        {
            return Utils.doubleArrayToString(characteristicSet);
        }

    }
}
