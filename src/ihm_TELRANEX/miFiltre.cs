namespace ihm_TELRANEX {
    /// <summary>
    /// Sliding average of the last n samples (the motor current shown on the Settings tab).
    /// Writing Value adds a sample; reading it gives the average of the samples held, 0 before
    /// the first one.
    /// </summary>
    public class miFiltre {
        private readonly int[] Echantillons;
        private int Idx;
        private int Nb;

        public miFiltre(int _n) {
            Echantillons = new int[_n];
        }

        public int Value {
            get {
                if (Nb == 0) return 0;
                long somme = 0;
                for (int i = 0; i < Nb; i++) somme += Echantillons[i];
                return (int)(somme / Nb);
            }
            set {
                Echantillons[Idx] = value;
                Idx = (Idx + 1) % Echantillons.Length;
                if (Nb < Echantillons.Length) Nb++;
            }
        }
    }
}
