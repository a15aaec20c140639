// The start: plays the game from commands on standard input, one a line (see README.md).
Partida.Iniciar("MainScene");
string linea;
while ((linea = System.Console.ReadLine()) != null && Partida.Ejecutar(linea)) {
}
