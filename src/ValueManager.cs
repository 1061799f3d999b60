/*
 * Holds the shared state for a four-number arithmetic puzzle. seisei draws four numbers and three
 * operators and folds them left to right into result, and hairetu copies the numbers into separate
 * fields for display. It also keeps three cycling counters and a correct-answer count that drives
 * the seikairitu and test components. hairetu reads numbers, so seisei or umareru must have run
 * first.
 */
using UnityEngine;
using UnityEngine.UI;

public class ValueManager : MonoBehaviour
{
    public int value;
    public int plmi;
    public int plmi2;
    public int plmi3;
    public int logtest;
    public Asuuji asuujiScript;
    public int[] numbers;
    public int hairetua;
    public int hairetub;
    public int hairetuc;
    public int hairetud;
    public int result;
    public int seikairitu;
    public int mondaisuu;
    public seikairitu Seikairitu;
    public test Test;

    // Singleton用のインスタンス変数
    private static ValueManager instance;

    /// <summary>
    /// Finds the scene's ValueManager on first access and caches it; if none exists it returns null
    /// and searches again on the next access.
    /// </summary>
    public static ValueManager Instance
    {
        get
        {
            if (instance == null)
            {
                instance = FindObjectOfType<ValueManager>();
            }
            return instance;
        }
    }

    // 値を共有したいスクリプトから実行されるメソッド
    public void ChangeValue(int newValue)
    {
        value = newValue;
    }
    /// <summary>
    /// Steps plmi through 0, 1, 2 and back to 0; any other value is left unchanged.
    /// </summary>
    public void plmichange()
    {
        if (plmi == 0)
        {
            plmi = plmi+1;
        }else if(plmi == 1)
        {
            plmi = plmi+1;
        }else if(plmi == 2)
        {
            plmi = 0;
        }
    }
    /// <summary>
    /// Same 0, 1, 2, 0 cycle as plmichange, applied to plmi2.
    /// </summary>
    public void plmichange2()
    {
        if (plmi2 == 0)
        {
            plmi2 = plmi2+1;
        }else if(plmi2 == 1)
        {
            plmi2 = plmi2+1;
        }else if(plmi2 == 2)
        {
            plmi2 = 0;
        }
    }
    /// <summary>
    /// Same 0, 1, 2, 0 cycle as plmichange, applied to plmi3.
    /// </summary>
    public void plmichange3()
    {
        if (plmi3 == 0)
        {
            plmi3 = plmi3+1;
        }else if(plmi3 == 1)
        {
            plmi3 = plmi3+1;
        }else if(plmi3 == 2)
        {
            plmi3 = 0;
        }
    }

    public void seisei()
    {
        result = 0;
        Debug.Log("リザルトreset(0)");
        // 4つの数値の配列を初期化
        numbers = new int[4];

        // ランダム数値発生クラスのインスタンスを生成
        System.Random random = new System.Random();

        // 各インデックスを1から4の範囲で乱数値に変更
        for (int i = 0; i < numbers.Length; i++)
        {
            // Random.Next(min, max) の max は含まれないので、1と5を指定すると1～4になる
            numbers[i] = random.Next(1, 5); // 1から4の範囲の乱数値を生成
        }
        
        // symbols[k] is the operator between numbers[k] and numbers[k+1]: 0 adds, 1 subtracts, 2
        // multiplies.
        int[] symbols = new int[3];
        // 0から2の範囲の乱数値 記号
        for (int i = 0; i < symbols.Length; i++)
        {
            symbols[i] = random.Next(0, 3); // 0から2の範囲の乱数値を生成
        }
        result = numbers[0];

// 4つの数値に対して順に演算を行う
for (int i = 1; i < numbers.Length; i++)
{
    // Operators apply strictly left to right with no precedence: numbers 2,3,4,1 with symbols
    // 0,2,1 give ((2+3)*4)-1 = 19. Results range from 1-4-4-4 = -11 up to 4*4*4*4 = 256.
    switch (symbols[i - 1])
    {
        case 0:
            result = result + numbers[i];
            break;
        case 1:
            result = result - numbers[i];
            break;
        case 2:
            result = result * numbers[i];
            break;
        default:
            break;
    }
}
    }
    public void umareru()
    {
        seisei();
    }
    public void hairetu()
    {
        hairetua = numbers[0];
        hairetub = numbers[1];
        hairetuc = numbers[2];
        hairetud = numbers[3];
    }
    public void reset()
    {
        result = 0;
    }
    /// <summary>
    /// While seikairitu is below 2 it is incremented and the matching zikkou stage runs. Once it is
    /// 2 or more, each call runs Test.ExecuteMove and zikkou3 without changing the count.
    /// </summary>
    public void tensuplus(){
        if(seikairitu<2){
        seikairitu++;
        Debug.Log(seikairitu);
        if(seikairitu == 1){
            Seikairitu.zikkou1();
        }
        if(seikairitu == 2){
            Seikairitu.zikkou2();
        }
        if(seikairitu == 3){
            Seikairitu.zikkou3();
        }
        }
        else{
            Test.ExecuteMove();
            Seikairitu.zikkou3();
        }
    }
    /// <summary>
    /// Only logs and leaves seikairitu unchanged; below 2 it also prints mondaisuu.
    /// </summary>
    public void tenhuseikai(){
         if(seikairitu<2){
            Debug.Log("mondaisuu: "+mondaisuu);
        
        Debug.Log("ハズレtenhuseikai");
        }
        else
        {
            Debug.Log("ハズレtenhuseikai");
        }
    }
}
